using UnityEngine;

namespace CalvaTro
{
    public class ShopManager : MonoBehaviour
    {
        public static ShopManager instance;

        public bool _isShopDone;

        /// <summary>
        /// Holds the Packs, Favorites and Popular button groups.
        /// </summary>
        public GameObject ShopAssign;

        private void Awake()
        {
            instance = this;
        }
    }
}
