/*
 * Shows a two-step tutorial on a timer: TutorialBegin starts a coroutine that enables step one,
 * enables step two one second later, and hides the arrow after one more second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    [SerializeField] GameObject TutorialStep1;
    [SerializeField] GameObject TutorialStep2;
    [SerializeField] GameObject Arrow;

    private void Awake()
    {
    }

    public void TutorialBegin()
    {
        StartCoroutine(waitTutorialStep());
    }

    IEnumerator waitTutorialStep()
    {
        TutorialStep1.SetActive(true);

        yield return new WaitForSeconds(1f);

        TutorialStep2.SetActive(true);

        yield return new WaitForSeconds(1f);

        Arrow.SetActive(false);
    }
}
