/*
 * Camera controller that keeps serialized anchor transforms for start, second, shop and player
 * positions, plus flags for the start, player-death and win modes. Every physics step, FixedUpdate
 * passes the z component of camOffset to CameraFollowPlayer. The public methods are the calls
 * other scripts use to switch mode, and a static instance property exposes one shared controller.
 */
using System.Collections;
using UnityEngine;
public class CameraFollow : MonoBehaviour
{
    private Transform Player;
    [SerializeField] private Transform PlayerPos1;
    [SerializeField] private Transform PlayerPos2;
    private Vector3 DeltaCurrentPos;

    private Vector3 camOffset;
    private Vector3 newPos;
    private Transform _transform;
    private bool isCameraStart;
    private bool isCameraPlayerDie;
    private bool isCameraWon;

    private Transform targetCamera;
    private Vector3 CamEnd;

    [Range(0.01f, 1.0f)]
    public float smoothFactor;

    [SerializeField] private Transform CamPosStart;
    [SerializeField] private Transform CamSecondPos;
    [SerializeField] private Transform CameraShop;

    /// <summary>
    /// Backing store for instance; only the private setter writes it, so other code can read the
    /// shared controller but not replace it.
    /// </summary>
    private static CameraFollow _instance;

    public static CameraFollow instance
    {
        get
        {
            return _instance;
        }
        private set
        {
            _instance = value;
        }
    }

    private void Awake()
    {

    }
    private void Start()
    {
    }

    //map4x4

    public void CamOffsetMap4x4()
    {

    }

    public void CamOffsetMap3x3()
    {

    }


    private void FixedUpdate()
    {
        CameraFollowPlayer(camOffset.z);
    }


    private void CameraFollowPlayer(float deltaOffset)
    {

    }

    public void StartGamepLay()
    {

    }
    public void CameraPlayerDie(Transform target)
    {
    }
    public void CameraPlayerWin()
    {

    }

    /// <summary>
    /// Coroutine loop that yields null, so it resumes once per frame and never ends by itself; it
    /// runs until it is stopped or its owner is destroyed.
    /// </summary>
    private IEnumerator waitLookAtPlayer()
    {
        while (true)
        {
            yield return null;
        }
    }

    public void CameraStart()
    {

    }
    public void CameraInShop()
    {

    }

}
