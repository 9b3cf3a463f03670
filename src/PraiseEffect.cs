using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;

public class PraiseEffect : MonoBehaviour
{
    public Image imgTextEffect;//text effect.
    public Sprite spPerfect;//spprite name is perfect.
    public Sprite spGreat;//spprite name is great.
    public Sprite spExcellent;//spprite name is excellent.
    public Sprite spCool;//spprite name is cool.
    public Sprite spGood;//spprite name is good.
    [SerializeField]private RectTransform RectDodge;//image position move up and down.
    public static PraiseEffect instance;

    Vector2 OriginPos;
    Vector2 Pos1;
    Vector2 Pos2;
    Vector2 SlowPos;
    Vector2 StartSlowPos;

    Vector2 _newPos1, _newPos2;

    bool _isRunning;

    #region Unity Native Methods

    /// <summary>
    /// Singleton during Awake
    /// </summary>
    void Awake()
    {
        // Only the first instance is kept. Later copies leave the static reference unchanged.
        if (instance == null)
            instance = this;
    }

    /// <summary>
    /// Initiations during Start
    /// </summary>
    void Start() {
        Init();
    }

    #endregion

    /// <summary>
    /// Initiations of data and values
    /// </summary>
    void Init(){
        Pos1 = new Vector2(0, -410f);
        Pos2 = new Vector2(0, 410f);
        OriginPos = new Vector2(0, 0);
        SlowPos = new Vector2(0, -50f);
        StartSlowPos = new Vector2(0f,-120f);
    }

    /// <summary>
    /// Perform Animations of Effect base on type.
    /// </summary>
    /// <param name="textType"></param>
    public void PraiseEffectShow(PraiseEffectText.TextType textType)
    {
        if (_isRunning)
            return;
        _isRunning = true;
        ConvertText(textType);//compare the text type.
        // Each show is one chain of tweens: 0.2 s to (0, -120), 0.5 s to the target, 0.2 s to (0,
        // -50), then 0.3 s to the centre. The object is hidden about 1.2 s after this call; a show
        // asked for before then is dropped.
        RectDodge.DOAnchorPos(StartSlowPos, 0.2f).OnComplete(MoveToTarget);//image start work.
    }

    /// <summary>
    /// Conversion of Text Type
    /// </summary>
    /// <param name="textType"></param>
    void ConvertText(PraiseEffectText.TextType textType)
    {
        // The object must be active again here because the end of MoveToOrigin deactivates it.
        PraiseEffect.instance.gameObject.SetActive(true);//active the object in the hierarchy.

        // Only MoveToTarget reads a field set by this switch, and that field is _newPos2.
        switch (textType)
        {
            case PraiseEffectText.TextType.PERFECT:
                _newPos1 = Pos1;
                _newPos2 = Pos2;
                imgTextEffect.sprite = spPerfect;
                imgTextEffect.SetNativeSize();
                break;
            case PraiseEffectText.TextType.GREAT:
                // With Pos2 at (0, 410), this sends the banner to (0, -410), so it overshoots
                // below the centre instead of above it.
                _newPos1.y = -Pos1.y;
                _newPos2.y = -Pos2.y;
                imgTextEffect.sprite = spGreat;
                imgTextEffect.SetNativeSize();
                break;
            case PraiseEffectText.TextType.EXCELLENT:
                // Pos1.x and Pos2.x are 0, so negating them leaves x at 0.
                _newPos1.x = -Pos1.x;
                _newPos2.x = -Pos2.x;
                _newPos1.y = Pos1.y;
                _newPos2.y = Pos2.y;
                imgTextEffect.sprite = spExcellent;
                imgTextEffect.SetNativeSize();
                break;
            case PraiseEffectText.TextType.COOL:
                _newPos1.x = -Pos1.x;
                _newPos2.x = -Pos2.x;
                _newPos1.y = -Pos1.y;
                _newPos2.y = -Pos2.y;
                imgTextEffect.sprite = spCool;
                imgTextEffect.SetNativeSize();
                break;
            case PraiseEffectText.TextType.GOOD:
                _newPos1.y = -Pos1.y;
                _newPos2.y = -Pos2.y;
                imgTextEffect.sprite = spGood;
                imgTextEffect.SetNativeSize();
                break;
        }
    }

    /// <summary>
    /// Tween animation of image based on dotween.
    /// </summary>
    void MoveToTarget()
    {
        // Ease.OutBack overshoots past the target briefly before settling on it.
        RectDodge.DOAnchorPos(_newPos2, 0.5f).SetEase(Ease.OutBack).OnComplete(MoveToSlowPos);//image moving position and start the other work.
    }

    /// <summary>
    /// Tween animation of image based on dotween.
    /// </summary>
    void MoveToSlowPos()
    {
        RectDodge.DOAnchorPos(SlowPos, 0.2f).OnComplete(MoveToOrigin);//image slow work and start the other work.
    }

    /// <summary>
    /// Tween animation of image based on dotween.
    /// </summary>
    void MoveToOrigin()
    {
        RectDodge.DOAnchorPos(OriginPos, 0.3f).OnComplete(() => { 
            RectDodge.DOAnchorPos(Pos1, 0.2f);//image moving position.
            // Deactivation happens in the same callback that starts the tween toward Pos1, not
            // after that tween finishes.
            PraiseEffect.instance.gameObject.SetActive(false);//disable the object in the hierarchy.
            _isRunning = false;
        });
    }
}
