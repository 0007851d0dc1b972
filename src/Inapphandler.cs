/*
 * Switches a purchase panel between a cash tab and a gold tab. Each public method shows one tab's
 * content object and selected image and hides the other tab's, so after either call only one tab
 * looks active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inapphandler
    : MonoBehaviour
{
    public GameObject cashSelectedImg;
    public GameObject goldSelectedImg;
    public GameObject cashUnselectedImg;
    public GameObject goldUnselectedImg;
    public GameObject cashRect;
    public GameObject goldRect;
    /// <summary>
    /// All six objects are set on every call, so the result does not depend on which tab was
    /// showing before.
    /// </summary>
    public void BuyCashButton()
    {
        cashRect.SetActive(true);
        goldRect.SetActive(false);
        cashSelectedImg.SetActive(true);
        cashUnselectedImg.SetActive(false);
        goldSelectedImg.SetActive(false);
        goldUnselectedImg.SetActive(true);
    }
    public void BuyGoldButton()
    {
        goldRect.SetActive(true);
        cashRect.SetActive(false);
        cashSelectedImg.SetActive(false);
        cashUnselectedImg.SetActive(true);
        goldSelectedImg.SetActive(true);
        goldUnselectedImg.SetActive(false);
    }
    
}
