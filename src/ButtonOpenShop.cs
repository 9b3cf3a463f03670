/*
 * Unity component holding Inspector-assigned references to a shop panel, the main screen and a
 * shop light object.
 */
using UnityEngine;

public class ButtonOpenShop : MonoBehaviour
{
    [SerializeField] private GameObject ShopPanel;
    [SerializeField] private GameObject MainScreen;
    [SerializeField] private GameObject LightShop;
    private void Awake()
    {
    }
    private void OpenShopPanel()
    {
    }
    private void InterAdsShow()
    {
    }
}
