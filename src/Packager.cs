using UnityEngine;

namespace CalvaTro
{
    public class Packager : MonoBehaviour
    {
        public static Packager instance;

        public bool _isStickerListDone;

        private void Awake()
        {
            instance = this;
        }
    }
}
