using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;


    /// <summary>
    /// Holds the environment objects set in the inspector; both methods are empty.
    /// </summary>
    public class EviromentController : MonoBehaviour
    {
        [SerializeField] private List<GameObject> ListEnvironment = new List<GameObject>();


        public void GetCurrentEnviroment(int index)
        {
        }

        public void DeActiveCurrentEnviroment(int curentIndex, int newIndex)
        {
        }
    }
