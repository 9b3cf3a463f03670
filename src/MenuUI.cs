using UnityEngine;
using UnityEngine.UI;

namespace CalvaTro
{
    public class MenuUI : MonoBehaviour
    {
        public static MenuUI instance;

        public Button btnCloseActions;
        public Button btnSettings;
        public Button btnAudibleFilipino;

        private void Awake()
        {
            instance = this;
        }
    }
}
