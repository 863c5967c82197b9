/*
 * Slides this button's image up to a fixed height, then switches the menu back to its main set of
 * buttons. VolverAMenu must run first. It caches every Image, Button and RectTransform by scene
 * object name and sets hacerMovimiento. After that, Update moves the image each frame until it
 * arrives.
 */
using UnityEngine;
using UnityEngine.UI;

public class EscuchasRatonVolver : MonoBehaviour
{
    private Image history, main, play, options, table, ar;
    private Button bHistory, bMain, bPlay, bOptions, bTable, bAR;
    private RectTransform posicionMain, posicionHistory;

    /// <summary>
    /// Target anchored Y; at the end both this image and "Modo Historia" are snapped to it.
    /// </summary>
    private const float posY = -117f;
    private float currentYMain;
    /// <summary>
    /// Upward speed in UI units per second; starting from Y -227, the 110 units take 2 s.
    /// </summary>
    private float speed = 55f;

    private bool hacerMovimiento = false, bloqueo = false;

    public void VolverAMenu()
    {
        play = GameObject.Find("Play").GetComponent<Image>();
        table = GameObject.Find("Table3D").GetComponent<Image>();
        options = GameObject.Find("Options").GetComponent<Image>();
        ar = GameObject.Find("ARMode").GetComponent<Image>();
        history = GameObject.Find("Modo Historia").GetComponent<Image>();
        main = GetComponent<Image>();
        bTable = table.GetComponent<Button>();
        bAR = ar.GetComponent<Button>();
        bMain = GetComponent<Button>();
        bPlay = play.GetComponent<Button>();
        bOptions = options.GetComponent<Button>();
        bHistory = history.GetComponent<Button>();
        posicionMain = main.GetComponent<RectTransform>();
        posicionHistory = history.GetComponent<RectTransform>();
        currentYMain = posicionMain.anchoredPosition.y;
        hacerMovimiento = true;
        bloqueo = false;
    }

    private void Update()
    {
        if (hacerMovimiento)
        {
            // Movement is upward only: if the image already starts at or above -117, the first
            // frame goes straight to the finishing branch.
            if (currentYMain < posY && !bloqueo)
            {
                currentYMain += speed * Time.deltaTime;
                posicionMain.anchoredPosition = new Vector2(posicionMain.anchoredPosition.x, currentYMain);
            }
            else if (currentYMain >= posY && !bloqueo)
            {
                // bloqueo and the cleared hacerMovimiento make this block run once per VolverAMenu
                // call. It hides and disables Table3D, ARMode and this button, and shows Play,
                // Options and Modo Historia.
                bloqueo = true;
                currentYMain = posY;
                posicionMain.anchoredPosition = new Vector2(posicionMain.anchoredPosition.x, currentYMain);
                posicionHistory.anchoredPosition = new Vector2(posicionHistory.anchoredPosition.x, currentYMain);
                bTable.interactable = false;
                table.enabled = false;
                bPlay.interactable = true;
                play.enabled = true;
                bAR.interactable = false;
                ar.enabled = false;
                bOptions.interactable = true;
                options.enabled = true;
                bMain.interactable = false;
                main.enabled = false;
                bHistory.interactable = true;
                history.enabled = true;
                hacerMovimiento = false;
            }
        }
    }
}
