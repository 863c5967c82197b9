/*
 * Runs the answer sequence frame by frame once Response arms it. It loads the question and answer
 * text files for the current language, reads the question number and text, gathers the three
 * answer lines with the same number, and picks one with the index set in Response. If the question
 * text differs from the Preguntas component's pregunta, or no answer was chosen, it raises
 * badQuery, resets its state, clears the FragmentResponse label and resumes background music.
 * Otherwise it steers MoverPlanchette to the YES, NO or SI object, or character by character to
 * objects named after each character, and adds text to FragmentResponse as the planchette anchors.
 * The planchette's temp value drives progress: at zero or below the next character is taken, and
 * at 3.2 or more a finished answer resets everything.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System;
using UnityEngine.UI;
using System.Collections.Generic;





/// <summary>
/// Other components read or set the public fields lanzarRespuesta, badQuery, letra and lastLetter;
/// the private fields are parse and spelling state that lives across frames.
/// </summary>
public class Respuestas : MonoBehaviour
{
    /// <summary>
    /// Full text of the answers file for the active language, refreshed whenever respuestas is
    /// reloaded.
    /// </summary>
    string respuestaEnCrudo;
    string aux;
    string aux_2;
    /// <summary>
    /// Full text of the questions file, refreshed whenever preguntas is reloaded.
    /// </summary>
    string preguntaEnCrudo;
    string quitarNumero;
    /// <summary>
    /// Holds a single character: the last digit or plus sign matched on the question line.
    /// </summary>
    string numeroPregunta;
    /// <summary>
    /// Same single-character value read from each answer line; a line is kept when it equals
    /// numeroPregunta.
    /// </summary>
    string numeroRespuesta;
    string limpiarTexto;
    string limpiarRespuesta;
    /// <summary>
    /// Scratch buffer that is emptied after every match, so it never holds more than one matched
    /// character.
    /// </summary>
    string auxNumPre;
    string auxNumRes;
    /// <summary>
    /// The chosen answer, set only once three matching lines have been gathered.
    /// </summary>
    string respuestaFinal;
    char[] answer;
    char[] characterConverted;
    /// <summary>
    /// Mirrors letra while a character is being spelled; both are reset to a space when an answer
    /// finishes.
    /// </summary>
    public char lastLetter;
    public char letra;
    /// <summary>
    /// Splitting on LF alone leaves a carriage return at the end of CRLF lines, which is trimmed
    /// with the array from ConvertToIndexedChar.
    /// </summary>
    string[] delimiter = { "\n" };
    string[] auxArray;
    string[] auxArray_2;
    /// <summary>
    /// Matches any single digit or a literal plus sign, one character per match; matching reads
    /// line numbers and Split cuts them away.
    /// </summary>
    Regex rx = new Regex(@"[0-9+]");
    Preguntas query;
    /// <summary>
    /// Replaced by a fresh list on every reset, so each question starts counting matches from zero.
    /// </summary>
    List<string> listaRespuestas = new List<string>();
    /// <summary>
    /// Position in respuestaFinal of the character being spelled; it persists across frames and is
    /// reset to 0 when an answer finishes.
    /// </summary>
    int i;
    /// <summary>
    /// Set only in Response to 0, 1 or 2, the index of the collected answer that is used.
    /// </summary>
    int random;
    /// <summary>
    /// When true, the next frame loads answer[i] into letra and aux. It is cleared right away, so
    /// the same character is kept until the planchette finishes with it.
    /// </summary>
    bool letraSiguiente;
    /// <summary>
    /// Stops the current character from being added more than once while the planchette stays
    /// anchored; cleared whenever i advances.
    /// </summary>
    bool noWrite;
    /// <summary>
    /// Set after the question line is parsed so the parse is not repeated every frame; cleared by
    /// every reset.
    /// </summary>
    bool noSigas;
    /// <summary>
    /// Set once an answer is chosen, so later frames skip every answer line instead of adding to
    /// listaRespuestas again.
    /// </summary>
    bool elegida;


    //La variable lanzar la usare de filtro para que el controlador sepa cuando lanzar la respuesta.
    public bool lanzarRespuesta;
    /// <summary>
    /// Raised on a mismatched question or when no answer was chosen; only a finished answer clears
    /// it.
    /// </summary>
    public bool badQuery;
    //cargar pregunta
    TextAsset preguntas;
    /// <summary>
    /// Both assets are set back to null on every reset, so the files are reloaded for whichever
    /// language is active at the next question.
    /// </summary>
    TextAsset respuestas;

    //Metodo al que llamara el controlador 
    public void Response()
    {
        //La respuesta marca el camino a seguir sin eso no se puede hacer este juego
        letraSiguiente = true;
        // Arms Update; because letraSiguiente is already true, the first character is read on the
        // first armed frame.
        lanzarRespuesta = true;
        // The integer overload of Range excludes the upper bound, so the result is 0, 1 or 2, one
        // index into the three stored answers.
        random = UnityEngine.Random.Range(0, 3);
    }

    /// <summary>
    /// Returns a one-element array holding char 13, the carriage return, for use with TrimEnd; for
    /// example "Hola\r" becomes "Hola".
    /// </summary>
    char[] ConvertToIndexedChar()
    {
        //Como no se hacer scape con el ascii para poder comparar cosas raras de unicode
        //lo que hago es convertirlo a enter por lo cual me habilita un mejor buscador
        int ascii = 13;
        char character = Convert.ToChar(ascii);
        char[] characterConverted = { character };
        return characterConverted;
    }

    void Update()
    {
        // Everything below runs only between a call to Response and a reset that clears
        // lanzarRespuesta.
        if (lanzarRespuesta)
        {
            // idioma must be one of the two values checked here; otherwise preguntaEnCrudo stays
            // unset for the Split below.
            if (preguntas == null)
            {
                if (VariablesGlobales.idioma == "Castellano")
                {
                    preguntas = Resources.Load("TextosCastellano/Preguntas") as TextAsset;
                    preguntaEnCrudo = preguntas.text;
                }
                else if (VariablesGlobales.idioma == "Inglés")
                {
                    preguntas = Resources.Load("TextosIngles/Questions") as TextAsset;
                    preguntaEnCrudo = preguntas.text;
                }

            }

            if (respuestas == null)
            {
                if (VariablesGlobales.idioma == "Castellano")
                {
                    respuestas = Resources.Load("TextosCastellano/Respuestas") as TextAsset;
                    respuestaEnCrudo = respuestas.text;
                }
                else if (VariablesGlobales.idioma == "Inglés")
                {
                    respuestas = Resources.Load("TextosIngles/Answer") as TextAsset;
                    respuestaEnCrudo = respuestas.text;
                }

            }

            // Preguntas must be on the same GameObject. Its pregunta is compared below and its
            // hacerPregunta is cleared on reset.
            query = GetComponent<Preguntas>();



            /******************************************************************
            LOGICA BUSCADOR DE PREGUNTAS
            ******************************************************************/


            //Se le asigna al bloque toda la lista de posibles preguntas dentro de un txt
            if (!noSigas)
            {
                // Empty entries are kept, so array indexes follow the file's lines.
                auxArray = preguntaEnCrudo.Split(delimiter, StringSplitOptions.None);
                for (int i = 0; i < auxArray.Length; i++)
                {
                    //Se extraer la pregunta igual a la que se hizo 
                    foreach (Match match in rx.Matches(auxArray[i]))
                    {
                        // Both branches do the same thing. The buffer is cleared after each match,
                        // so numeroPregunta ends as the last digit or plus on the line; for
                        // example "14 Hola" yields "4".
                        if (auxNumPre == string.Empty || auxNumPre == null)
                        {
                            auxNumPre += match.Value;
                            numeroPregunta = auxNumPre;
                            auxNumPre = string.Empty;
                        }
                        else if (auxNumPre != string.Empty && auxNumPre != null)
                        {
                            auxNumPre += match.Value;
                            numeroPregunta = auxNumPre;
                            auxNumPre = string.Empty;
                        }
                    }
                    if (VariablesGlobales.idioma == "Castellano")
                    {
                        //Se le quita el numero para poder comparar
                        limpiarTexto = auxArray[i].Remove(0, 2);
                        characterConverted = ConvertToIndexedChar();
                        limpiarTexto = limpiarTexto.TrimEnd(characterConverted);
                        // The Spanish text gets a leading opening question mark before the
                        // comparison, so query.pregunta must include it to match.
                        limpiarTexto = "¿" + limpiarTexto;
                        noSigas = true;
                        if (limpiarTexto.Equals(query.pregunta)) break;
                    }
                    else if (VariablesGlobales.idioma == "Inglés")
                    {
                        limpiarTexto = auxArray[i].Remove(0, 2);
                        characterConverted = ConvertToIndexedChar();
                        limpiarTexto = limpiarTexto.TrimEnd(characterConverted);
                        noSigas = true;
                        if (limpiarTexto.Equals(query.pregunta)) break;
                    }



                }
            }

            // This scan runs on every armed frame, but once elegida is set each line is skipped.
            auxArray_2 = respuestaEnCrudo.Split(delimiter, StringSplitOptions.None);
            for (int i = 0; i < auxArray_2.Length; i++)
            {
                if (!elegida)
                {
                    // Uses the same last-match rule as the question number, leaving one character
                    // in numeroRespuesta.
                    foreach (Match match in rx.Matches(auxArray_2[i]))
                    {
                        if (auxNumRes == string.Empty || auxNumRes == null)
                        {
                            auxNumRes += match.Value;
                            numeroRespuesta = auxNumRes;
                            auxNumRes = string.Empty;
                        }
                        else if (auxNumRes != string.Empty && auxNumRes != null)
                        {
                            auxNumRes += match.Value;
                            numeroRespuesta = auxNumRes;
                            auxNumRes = string.Empty;
                        }
                    }
                    if (numeroRespuesta == numeroPregunta)
                    {
                        // Emptied after a hit, so a following line with no digits cannot inherit
                        // the match.
                        numeroRespuesta = string.Empty;

                        // Split cuts at every digit or plus sign. For "1 Si" the pieces are "" and
                        // " Si", and values[1], once trimmed, is "Si".
                        string[] values = rx.Split(auxArray_2[i]);
                        limpiarRespuesta = values[1];
                        limpiarRespuesta = limpiarRespuesta.Trim();
                        characterConverted = ConvertToIndexedChar();
                        limpiarRespuesta = limpiarRespuesta.TrimEnd(characterConverted);
                        listaRespuestas.Add(limpiarRespuesta);

                        // Selection waits until exactly three matching answers are held. The
                        // random index then picks one, and elegida stops further collection.
                        if (listaRespuestas.Count == 3)
                        {
                            // All three cases do the same work, so any random value from 0 to 2
                            // picks that entry.
                            switch (random)
                            {
                                case 0:
                                    respuestaFinal = listaRespuestas[random];
                                    elegida = true;
                                    numeroPregunta = string.Empty;
                                    break;
                                case 1:
                                    respuestaFinal = listaRespuestas[random];
                                    elegida = true;
                                    numeroPregunta = string.Empty;
                                    break;
                                case 2:
                                    respuestaFinal = listaRespuestas[random];
                                    elegida = true;
                                    numeroPregunta = string.Empty;
                                    break;
                            }
                        }
                    }

                }


            }

            // The question text taken from the file must equal the Preguntas component's text. The
            // empty then-block lets a match fall through to the answer display.
            if (limpiarTexto.Equals(query.pregunta))
            {

            }
            else
            {
                // Mismatch path: clears the load and parse flags and the chosen answer, so the next
                // Response rereads both files, parses the question again and chooses anew.
                badQuery = true;
                lanzarRespuesta = false;
                noSigas = false;
                elegida = false;
                respuestaFinal = null;
                preguntas = null;
                respuestas = null;
                listaRespuestas = new List<string>();
                // Starts the background track only if the AudioSource on the object named
                // Background is not already playing.
                Sounds soundBackground = FindObjectOfType<Sounds>();
                AudioSource back = GameObject.Find("Background").GetComponent<AudioSource>();
                if (!back.isPlaying)
                {
                    soundBackground.Playing();
                }

                // Removes any partly spelled text from the FragmentResponse label.
                Text fr = GameObject.Find("FragmentResponse").GetComponent<Text>();
                if (fr.text != string.Empty)
                {
                    fr.text = string.Empty;
                }
                return;
            }




            /******************************************************************
            CONSEGUIR LA RESPUESTA QUE SE ELIGIO PARA MOSTRARLA
            ******************************************************************/
            if (respuestaFinal != null)
            {


                // A whole-word answer moves the planchette to a single board object instead of
                // spelling it out.
                if (respuestaFinal == "No")
                {
                    Transform giveAnswers = GameObject.Find("NO").transform;

                    // GenerarMovimiento is called on every frame with the same target while this
                    // answer is active.
                    MoverPlanchette buscador = FindObjectOfType<MoverPlanchette>();
                    buscador.GenerarMovimiento(giveAnswers);
                    //Esto sirve para poder componer una palabra
                    Text fragmentResponse = GameObject.Find("FragmentResponse").GetComponent<Text>();
                    // The word is written only once, when the label is empty and the planchette
                    // reports anclaje.
                    if (fragmentResponse.text == string.Empty && buscador.anclaje)
                    {
                        fragmentResponse.text += respuestaFinal;
                        noWrite = true;
                    }

                    // When temp is at or below zero, i advances and letraSiguiente and noWrite are
                    // reset.
                    if (buscador.temp <= 0)
                    {
                        i++;
                        letraSiguiente = true;
                        noWrite = false;
                    }
                    if (buscador.temp >= 3.2f)
                    {
                        TerminarRespuesta();
                    }
                }
                else if (respuestaFinal == "Yes")
                {
                    Transform giveAnswers = GameObject.Find("YES").transform;

                    MoverPlanchette buscador = FindObjectOfType<MoverPlanchette>();
                    buscador.GenerarMovimiento(giveAnswers);
                    //Esto sirve para poder componer una palabra
                    Text fragmentResponse = GameObject.Find("FragmentResponse").GetComponent<Text>();
                    if (fragmentResponse.text == string.Empty && buscador.anclaje)
                    {
                        fragmentResponse.text += respuestaFinal;
                        noWrite = true;
                    }

                    if (buscador.temp <= 0)
                    {
                        i++;
                        letraSiguiente = true;
                        noWrite = false;
                    }

                    // Once temp reaches 3.2, every flag, the index and the letters are reset,
                    // query.hacerPregunta is cleared, the label is emptied and the music resumes
                    // if it had stopped.
                    if (buscador.temp >= 3.2f)
                    {
                        lanzarRespuesta = false;
                        noSigas = false;
                        elegida = false;
                        respuestaFinal = null;
                        listaRespuestas = new List<string>();

                        query.hacerPregunta = false;
                        preguntas = null;
                        respuestas = null;
                        badQuery = false;

                        letra = ' ';
                        lastLetter = ' ';
                        i = 0;
                        fragmentResponse.text = string.Empty;

                        Sounds soundBackground = FindObjectOfType<Sounds>();
                        AudioSource back = GameObject.Find("Background").GetComponent<AudioSource>();
                        if (!back.isPlaying)
                        {
                            soundBackground.Playing();
                        }

                    }


                }
                else if (respuestaFinal == "Si")
                {
                    Transform giveAnswers = GameObject.Find("SI").transform;

                    MoverPlanchette buscador = FindObjectOfType<MoverPlanchette>();
                    buscador.GenerarMovimiento(giveAnswers);
                    //Esto sirve para poder componer una palabra
                    Text fragmentResponse = GameObject.Find("FragmentResponse").GetComponent<Text>();
                    if (fragmentResponse.text == string.Empty && buscador.anclaje)
                    {
                        fragmentResponse.text += respuestaFinal;
                        noWrite = true;
                    }

                    if (buscador.temp <= 0)
                    {
                        i++;
                        letraSiguiente = true;
                        noWrite = false;
                    }
                    if (buscador.temp >= 3.2f)
                    {
                        TerminarRespuesta();
                    }
                }
                else
                {
                    // Rebuilt every frame from respuestaFinal, while i keeps the spelling position
                    // across frames.
                    answer = respuestaFinal.ToCharArray();
                    // Runs at most once per frame because it clears letraSiguiente; it loads
                    // answer[i] only after the previous character is finished.
                    while (i < answer.Length && letraSiguiente)
                    {
                        letra = answer[i];
                        aux = letra.ToString();
                        //Aqui cambiamos las minisculas a mayusculas para hacer comprobaciones
                        aux = aux.ToUpper();
                        letraSiguiente = false;
                    }

                    // Each accepted character is also the exact name of a board object, which
                    // GameObject.Find(aux) looks up.
                    if (aux == "A" || aux == "B" || aux == "C" || aux == "D" || aux == "E" || aux == "F" || aux == "G" || aux == "H" || aux == "I" || aux == "J" || aux == "K"
                     || aux == "L" || aux == "M" || aux == "N" || aux == "Ñ" || aux == "O" || aux == "P" || aux == "Q" || aux == "R" || aux == "S" || aux == "T" || aux == "U"
                     || aux == "V" || aux == "W" || aux == "X" || aux == "Y" || aux == "Z" || aux == "1" || aux == "2" || aux == "3" || aux == "4" || aux == "5" || aux == "6"
                     || aux == "7" || aux == "8" || aux == "9" || aux == "0" || aux == "?" || aux == "¿")
                    {
                        Transform giveAnswers = GameObject.Find(aux).transform;

                        MoverPlanchette buscador = FindObjectOfType<MoverPlanchette>();
                        buscador.GenerarMovimiento(giveAnswers);
                        //Esto sirve para poder componer una palabra
                        Text fragmentResponse = GameObject.Find("FragmentResponse").GetComponent<Text>();
                        // The first character is written in uppercase and each later one in
                        // lowercase, so "HOLA" shows as "Hola". noWrite stops a character from
                        // being added twice while the planchette is anchored.
                        if (fragmentResponse.text == string.Empty && buscador.anclaje)
                        {
                            fragmentResponse.text += aux;
                            noWrite = true;
                        }
                        else if (fragmentResponse.text != string.Empty && !noWrite && buscador.anclaje)
                        {
                            aux = aux.ToLower();
                            fragmentResponse.text += aux;
                            aux = aux.ToUpper();
                            noWrite = true;
                        }
                        lastLetter = letra;
                        // When temp falls to zero or below, the next character is loaded on the
                        // following frame.
                        if (buscador.temp <= 0)
                        {

                            i++;
                            letraSiguiente = true;
                            noWrite = false;
                        }
                    }
                    else if (aux == " ")
                    {
                        // A space does not move the planchette. It is added to the label, and once
                        // the label already holds text, i advances in the same frame.
                        Text fragmentResponse = GameObject.Find("FragmentResponse").GetComponent<Text>();
                        if (fragmentResponse.text == string.Empty)
                        {
                            fragmentResponse.text += aux;
                        }
                        else if (fragmentResponse.text != string.Empty)
                        {
                            aux = aux.ToLower();
                            fragmentResponse.text += aux;
                            aux = aux.ToUpper();
                            i++;
                            letraSiguiente = true;
                            noWrite = false;

                        }
                    }

                    // Finishes a spelled answer only when temp has reached 3.2 and every character
                    // has been used; for "Hola" that means i has reached 4.
                    MoverPlanchette buscador_2 = FindObjectOfType<MoverPlanchette>();
                    if (buscador_2.temp >= 3.2f && i >= answer.Length)
                    {
                        lanzarRespuesta = false;
                        listaRespuestas = new List<string>();

                        query.hacerPregunta = false;
                        preguntas = null;
                        respuestas = null;
                        badQuery = false;
                        noSigas = false;
                        elegida = false;
                        respuestaFinal = null;

                        letra = ' ';
                        lastLetter = ' ';
                        i = 0;
                        Text fragmentResponse_2 = GameObject.Find("FragmentResponse").GetComponent<Text>();
                        fragmentResponse_2.text = string.Empty;

                        Sounds soundBackground = FindObjectOfType<Sounds>();
                        AudioSource back = GameObject.Find("Background").GetComponent<AudioSource>();
                        if (!back.isPlaying)
                        {
                            soundBackground.Playing();
                        }

                    }
                }
            }
            else
            {
                // No answer was chosen: the same reset as for a mismatched question, and
                // query.hacerPregunta is also cleared.
                badQuery = true;
                lanzarRespuesta = false;
                noSigas = false;
                preguntas = null;
                respuestas = null;
                query.hacerPregunta = false;
                listaRespuestas = new List<string>();

                Sounds soundBackground = FindObjectOfType<Sounds>();
                AudioSource back = GameObject.Find("Background").GetComponent<AudioSource>();
                if (!back.isPlaying)
                {
                    soundBackground.Playing();
                }

                Text fr = GameObject.Find("FragmentResponse").GetComponent<Text>();
                if (fr.text != string.Empty)
                {
                    fr.text = string.Empty;
                }
                return;
            }
        }


    }

    /// <summary>
    /// The reset that ends a No or Si answer once the planchette is lifted, as the Yes branch does.
    /// </summary>
    void TerminarRespuesta()
    {
        lanzarRespuesta = false;
        noSigas = false;
        elegida = false;
        respuestaFinal = null;
        listaRespuestas = new List<string>();

        query.hacerPregunta = false;
        preguntas = null;
        respuestas = null;
        badQuery = false;

        letra = ' ';
        lastLetter = ' ';
        i = 0;
        GameObject.Find("FragmentResponse").GetComponent<Text>().text = string.Empty;

        AudioSource back = GameObject.Find("Background").GetComponent<AudioSource>();
        if (!back.isPlaying)
        {
            FindObjectOfType<Sounds>().Playing();
        }
    }
}
