using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;


    /// <summary>
    /// Holds the environment objects set in the inspector; GetCurrentEnviroment shows one of them.
    /// </summary>
    public class EviromentController : MonoBehaviour
    {
        [SerializeField] private List<GameObject> ListEnvironment = new List<GameObject>();


        public void GetCurrentEnviroment(int index)
        {
            for (int i = 0; i < ListEnvironment.Count; i++)
            {
                ListEnvironment[i].SetActive(i == index);
            }
        }

        public void DeActiveCurrentEnviroment(int curentIndex, int newIndex)
        {
        }
    }
