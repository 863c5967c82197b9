/*
 * Animates the main menu buttons. The Play, Options and Modo Historia images slide in from off
 * screen to a resting column, and they slide back out while the Laculo object's animarPinchos flag
 * is set. MovimientoOpciones swaps them for the Table3D, ARMode and MainMenu buttons. Awake caches
 * every Image, Button and RectTransform by scene object name and parks the hidden replacement
 * buttons at the resting spots. Update drives the slide in or out from position fields and paired
 * lock flags, while the Move coroutine runs the swap. nuevaPartida, set by MovimientoOpciones,
 * keeps Update from moving Modo Historia.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MovimientoBotones : MonoBehaviour
{
    /// <summary>
    /// Each button uses two locks. The _1 flag is set once the fast slide has passed the resting
    /// spot, and the _2 flag once the button has crept back and snapped there. Sliding out walks
    /// the same pair in reverse.
    /// </summary>
    [HideInInspector]
    public bool bloqueo_Play_1;
    [HideInInspector]
    public bool bloqueo_Play_2;

    [HideInInspector]
    public bool bloqueo_Options_1;
    [HideInInspector]
    public bool bloqueo_Options_2;

    [HideInInspector]
    public bool bloqueo_History_1;
    [HideInInspector]
    public bool bloqueo_History_2;

    /// <summary>
    /// Set by MovimientoOpciones; while it is true, Update leaves Modo Historia where the swap put
    /// it. It is cleared in the slide-out branch only when that button's x equals posXMedio
    /// exactly.
    /// </summary>
    [HideInInspector]
    public bool nuevaPartida;

    bool imagenesCambiadas;

    // POSICIONES EN EL EJE X DONDE SE TIENEN QUE PARAR LOS BOTONES 
    const float posXMedio = 16;
    const float posYJugar = 13;
    const float posYOpciones = -51;
    const float posYHistory = -117;

    /// <summary>
    /// Off-screen start x, 1096 units left of the resting x of 16.
    /// </summary>
    const float posXInicio = -1080;

    Image play;
    Image options;
    Image history;
    Image table;
    Image ar;
    Image main;

    //BOTONES
    Button bTable;
    Button bAR;
    Button bMain;

    Button bPlay;
    Button bOptions;
    Button bHistory;

    RectTransform posicionPlay;
    RectTransform posicionOptions;
    RectTransform posicionHistory;
    RectTransform posicionTable;
    RectTransform posicionAR;
    RectTransform posicionMain;

    //VARIABLES PARA ANIMACIÓN
    const float speedPlay = 850f;
    /// <summary>
    /// Slow creep, in units per second, used to return to a resting spot after a fast slide has
    /// gone past it.
    /// </summary>
    const float speedRest = 10f;
    /// <summary>
    /// The entry speeds differ so the buttons arrive one after another. From -1080, Play at 850
    /// needs about 1096 / 850 = 1.29 s to reach 16, Options at 545 about 2.01 s, and Modo Historia
    /// at 400 about 2.74 s.
    /// </summary>
    const float speedOptions = 545f;
    const float speedHistory = 400f;

    private float currentXPlay = posXInicio;
    private float currentOptions = posXInicio;
    private float currentHistory = posXInicio;
    /// <summary>
    /// Swap path: the Play and Options rects move left from 16 to -102 and back, and the Modo
    /// Historia rect moves down from -121 to -230, all at speed.
    /// </summary>
    const float poseCambioX3D = 16f;
    const float poseIntermedioX3D = -102f;
    const float poseCambioXAR = 16f;
    const float poseIntermedioXAR = -102f;
    const float poseCambioYHistory = -230;

    private float currentX3D = poseCambioX3D;
    private float currentXAR = poseCambioXAR;
    /// <summary>
    /// Reset to -121 by MovimientoOpciones before each swap. currentX3D and currentXAR are not
    /// reset, so each swap starts them from where the previous one left them, which is 16 after a
    /// finished run.
    /// </summary>
    private float currentYHistory = -121;
    const float speed = 100f;

    //SPRITES PARA LOS BOTONES CAMBIAR          
    public Sprite table3D;
    public Sprite arMode;
    public Sprite mainMenu;
    public Sprite iniciarSesion;
    public Sprite opciones;
    public Sprite modoHistoria;

    //VARIABLES MOVIMIENTO OPCIONES
    bool movimientoHecho;
    /// <summary>
    /// Turning-point locks for each leg of Move; movimientoHecho above ends its loop.
    /// </summary>
    bool bloqueo_3D_X;
    bool bloqueo_AR_X;
    bool bloqueo_Y_History;

    /// <summary>
    /// The three replacement buttons are hidden, made non-interactive and parked at the resting
    /// column, so the swap only has to enable them. The three main buttons start off screen at
    /// posXInicio.
    /// </summary>
    void Awake()
    {

        play = GameObject.Find("Play").GetComponent<Image>();
        table = GameObject.Find("Table3D").GetComponent<Image>();
        options = GameObject.Find("Options").GetComponent<Image>();
        ar = GameObject.Find("ARMode").GetComponent<Image>();
        history = GameObject.Find("Modo Historia").GetComponent<Image>();
        main = GameObject.Find("MainMenu").GetComponent<Image>();

        bTable = table.GetComponent<Button>();
        bAR = ar.GetComponent<Button>();
        bMain = main.GetComponent<Button>();

        bPlay = play.GetComponent<Button>();
        bOptions = options.GetComponent<Button>();
        bHistory = history.GetComponent<Button>();

        posicionPlay = play.GetComponent<RectTransform>();
        posicionOptions = options.GetComponent<RectTransform>();
        posicionHistory = history.GetComponent<RectTransform>();

        posicionTable = table.GetComponent<RectTransform>();
        posicionAR = ar.GetComponent<RectTransform>();
        posicionMain = main.GetComponent<RectTransform>();

        table.enabled = false;
        ar.enabled = false;
        main.enabled = false;

        bTable.interactable = false;
        bAR.interactable = false;
        bMain.interactable = false;

        posicionPlay.localPosition = new Vector3(currentXPlay, posYJugar, 0);
        posicionOptions.localPosition = new Vector3(currentOptions, posYOpciones, 0);
        posicionHistory.localPosition = new Vector3(currentHistory, posYHistory, 0);

        posicionTable.localPosition = new Vector3(posXMedio, posYJugar, 0);
        posicionAR.localPosition = new Vector3(posXMedio, posYOpciones, 0);
        posicionMain.localPosition = new Vector3(posXMedio, posYHistory, 0);

    }

    void Update()
    {
        // Laculo is looked up by name every frame. Its animarPinchos flag decides whether the
        // buttons slide in or slide out.
        Laculo animPinchos = GameObject.Find("Laculo").GetComponent<Laculo>();
        if (animPinchos.animarPinchos == false)
        {
            // Slide in: move right fast until past 16, making the button visible and clickable on
            // the way.
            if (currentXPlay <= posXMedio && bloqueo_Play_1 == false)
            {

                currentXPlay += speedPlay * Time.deltaTime;
                posicionPlay.anchoredPosition = new Vector3(currentXPlay, posYJugar);
                bPlay.interactable = true;
                play.enabled = true;

            }
            else if (currentXPlay > posXMedio && bloqueo_Play_2 == false)
            {


                // On the first frame past 16, lock out the fast branch and creep back left at 10
                // per second. At 60 frames per second, one frame moves Play about 14 units, so it
                // can end up to about 14 past 16 before creeping back.
                bloqueo_Play_1 = true;

                currentXPlay = currentXPlay - speedRest * Time.deltaTime;
                posicionPlay.anchoredPosition = new Vector3(currentXPlay, posYJugar);

            }
            else if (currentXPlay <= posXMedio)
            {


                // Back at or below 16, both locks are set and the button snaps to exactly 16. It
                // stays there on later frames because only this branch still matches.
                bloqueo_Play_2 = true;

                currentXPlay = posXMedio;
                posicionPlay.anchoredPosition = new Vector3(currentXPlay, posYJugar);

            }

            if (currentOptions <= posXMedio && bloqueo_Options_1 == false)
            {

                currentOptions += speedOptions * Time.deltaTime;
                posicionOptions.anchoredPosition = new Vector3(currentOptions, posYOpciones);
                bOptions.interactable = true;
                options.enabled = true;

            }
            else if (currentOptions > posXMedio && bloqueo_Options_2 == false)
            {

                bloqueo_Options_1 = true;

                currentOptions = currentOptions - speedRest * Time.deltaTime;
                posicionOptions.anchoredPosition = new Vector3(currentOptions, posYOpciones);

            }
            else if (currentOptions <= posXMedio)
            {

                bloqueo_Options_2 = true;

                currentOptions = posXMedio;
                posicionOptions.anchoredPosition = new Vector3(currentOptions, posYOpciones);

            }

            // Same sequence as Play, skipped entirely while nuevaPartida is true.
            if (currentHistory <= posXMedio && bloqueo_History_1 == false && nuevaPartida == false)
            {

                currentHistory += speedHistory * Time.deltaTime;
                posicionHistory.anchoredPosition = new Vector3(currentHistory, posYHistory);
                bHistory.interactable = true;
                history.enabled = true;

            }
            else if (currentHistory > posXMedio && bloqueo_History_2 == false && nuevaPartida == false)
            {

                bloqueo_History_1 = true;

                currentHistory = currentHistory - speedRest * Time.deltaTime;
                posicionHistory.anchoredPosition = new Vector3(currentHistory, posYHistory);

            }
            else if (currentHistory <= posXMedio && nuevaPartida == false)
            {

                bloqueo_History_2 = true;

                currentHistory = posXMedio;
                posicionHistory.anchoredPosition = new Vector3(currentHistory, posYHistory);

            }
        }
        else
        {
            // Slide out: the swap's replacement buttons are hidden at once, while the main buttons
            // reverse the slide-in.
            table.enabled = false;
            ar.enabled = false;
            main.enabled = false;

            bTable.interactable = false;
            bAR.interactable = false;
            bMain.interactable = false;

            // Moves only a button that finished sliding in (its _2 lock is set), going left at its
            // entry speed until past -1080.
            if (currentXPlay > posXInicio && bloqueo_Play_2 == true)
            {
                currentXPlay = currentXPlay - speedPlay * Time.deltaTime;
                posicionPlay.anchoredPosition = new Vector3(currentXPlay, posYJugar);

            }
            else if (currentXPlay < posXInicio && bloqueo_Play_1 == true)
            {

                // Past -1080, clear the _2 lock and creep right at 10 per second.
                bloqueo_Play_2 = false;

                currentXPlay = currentXPlay + speedRest * Time.deltaTime;
                posicionPlay.anchoredPosition = new Vector3(currentXPlay, posYJugar);

            }
            else if (currentXPlay >= posXInicio)
            {
                // At or right of -1080 again, clear the _1 lock and snap. This leaves both locks
                // false, so a later slide-in starts again from the fast branch.
                bloqueo_Play_1 = false;

                currentXPlay = posXInicio;
                posicionPlay.anchoredPosition = new Vector3(currentXPlay, posYJugar);

            }

            if (currentOptions > posXInicio && bloqueo_Options_2 == true)
            {
                currentOptions = currentOptions - speedOptions * Time.deltaTime;
                posicionOptions.anchoredPosition = new Vector3(currentOptions, posYOpciones);

            }
            else if (currentOptions < posXInicio && bloqueo_Options_1 == true)
            {

                bloqueo_Options_2 = false;

                currentOptions = currentOptions + speedRest * Time.deltaTime;
                posicionOptions.anchoredPosition = new Vector3(currentOptions, posYOpciones);

            }
            else if (currentOptions >= posXInicio)
            {

                bloqueo_Options_1 = false;

                currentOptions = posXInicio;
                posicionOptions.anchoredPosition = new Vector3(currentOptions, posYOpciones);

            }

            if (currentHistory > posXInicio && bloqueo_History_2 == true && nuevaPartida == false)
            {

                currentHistory = currentHistory - speedHistory * Time.deltaTime;
                posicionHistory.anchoredPosition = new Vector3(currentHistory, posYHistory);

            }
            else if (currentHistory > posXMedio && bloqueo_History_1 == true && nuevaPartida == false)
            {

                bloqueo_History_2 = false;

                currentHistory = currentHistory + speedRest * Time.deltaTime;
                posicionHistory.anchoredPosition = new Vector3(currentHistory, posYHistory);

            }
            else if (currentHistory <= posXInicio && nuevaPartida == false)
            {

                bloqueo_History_1 = false;

                currentHistory = posXInicio;
                posicionHistory.anchoredPosition = new Vector3(currentHistory, posYHistory);

            }
            // Exact float equality with posXMedio, which holds after the snap branch has assigned
            // it.
            if (currentHistory == posXMedio && nuevaPartida == true)
            {
                nuevaPartida = false;
            }
        }

    }

    /// <summary>
    /// Starts the swap: sets nuevaPartida, clears Move's locks and puts the Modo Historia track
    /// back at -121 before the coroutine starts.
    /// </summary>
    public void MovimientoOpciones()
    {

        nuevaPartida = true;

        movimientoHecho = false;


        bloqueo_3D_X = false;
        bloqueo_AR_X = false;
        bloqueo_Y_History = false;

        currentYHistory = -121;

        StartCoroutine(Move());

    }

    /// <summary>
    /// Runs one iteration per frame until movimientoHecho is set; yielding a bool only waits for
    /// the next frame.
    /// </summary>
    IEnumerator Move()
    {

        while (movimientoHecho == false)
        {
            // Play leg: slide the Play rect left to -102, hide Play and enable Table3D (parked at
            // 16 in Awake), then slide the rect back to 16. At 100 per second, each way takes
            // about 1.18 s.
            if (currentX3D > poseIntermedioX3D && bloqueo_3D_X == false)
            {
                currentX3D -= speed * Time.deltaTime;
                posicionPlay.anchoredPosition = new Vector2(currentX3D, posicionPlay.anchoredPosition.y);

            }
            else if (currentX3D <= poseIntermedioX3D && bloqueo_3D_X == false)
            {
                bloqueo_3D_X = true;

                currentX3D = poseIntermedioX3D;
                posicionPlay.anchoredPosition = new Vector2(currentX3D, posicionPlay.anchoredPosition.y);
                bPlay.interactable = false;
                play.enabled = false;

                bTable.interactable = true;
                table.enabled = true;

            }

            if (currentX3D < poseCambioX3D && bloqueo_3D_X == true)
            {
                currentX3D += speed * Time.deltaTime;
                posicionPlay.anchoredPosition = new Vector2(currentX3D, posicionPlay.anchoredPosition.y);

            }
            else if (currentX3D >= poseCambioX3D && bloqueo_3D_X == true)
            {
                bloqueo_3D_X = false;
                // Finishing either the Play or the Options leg ends the loop. Both legs start at
                // 16 with the same speed and turning point, so they finish on the same iteration.
                movimientoHecho = true;

                currentX3D = poseCambioX3D;
                posicionPlay.anchoredPosition = new Vector2(currentX3D, posicionPlay.anchoredPosition.y);

            }

            // Options leg: the same motion as the Play leg, swapping Options for ARMode at the
            // turning point.
            if (currentXAR > poseIntermedioXAR && bloqueo_AR_X == false)
            {
                currentXAR -= speed * Time.deltaTime;
                posicionOptions.anchoredPosition = new Vector2(currentXAR, posicionOptions.anchoredPosition.y);

            }
            else if (currentXAR <= poseIntermedioXAR && bloqueo_AR_X == false)
            {
                bloqueo_AR_X = true;

                currentXAR = poseIntermedioXAR;
                posicionOptions.anchoredPosition = new Vector2(currentXAR, posicionOptions.anchoredPosition.y);

                options.enabled = false;
                bOptions.interactable = false;

                ar.enabled = true;
                bAR.interactable = true;

            }

            if (currentXAR < poseCambioXAR && bloqueo_AR_X == true)
            {
                currentXAR += speed * Time.deltaTime;
                posicionOptions.anchoredPosition = new Vector2(currentXAR, posicionOptions.anchoredPosition.y);

            }
            else if (currentXAR >= poseCambioXAR && bloqueo_AR_X == true)
            {
                bloqueo_AR_X = false;
                movimientoHecho = true;

                currentXAR = poseCambioXAR;
                posicionOptions.anchoredPosition = new Vector2(currentXAR, posicionOptions.anchoredPosition.y);

            }

            // Modo Historia leg: moves down to -230 in about 1.09 s, before the other legs finish,
            // then hides Modo Historia and enables MainMenu. The y value it reaches is written to
            // the MainMenu rect.
            if (currentYHistory > poseCambioYHistory && bloqueo_Y_History == false)
            {

                currentYHistory -= speed * Time.deltaTime;
                posicionHistory.anchoredPosition = new Vector2(posicionHistory.anchoredPosition.x, currentYHistory);

            }
            else if (currentYHistory <= poseCambioYHistory && bloqueo_Y_History == false)
            {
                bloqueo_Y_History = true;

                currentYHistory = poseCambioYHistory;
                posicionMain.anchoredPosition = new Vector2(posicionMain.anchoredPosition.x, currentYHistory);
                bHistory.interactable = false;
                history.enabled = false;

                bMain.interactable = true;
                main.enabled = true;
            }
            yield return movimientoHecho;

        }

    }
}
