using UnityEngine;
using UnityEngine.UI;

namespace CalvaTro
{
    public class AdManager : MonoBehaviour
    {
        public static AdManager instance;

        public Button btnClapCounter;
        public bool _isClapMainDone;
        public Button[] btnStickerImage;

        private void Awake()
        {
            instance = this;
        }
    }
}
