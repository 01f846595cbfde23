/*
 * Localizes a single label. On the first frame its component updates, it reads the integer stored
 * under the PlayerPrefs key "Language" and looks up its own GameObject's name in a long if/else-if
 * chain. It then writes the matching hard-coded string into the Text component on the same object,
 * or into a TextMesh for the object named BoardName. The flag avaible is the only state: Start
 * raises it and the first Update pass that completes lowers it, so the label is written once per
 * component instance. Two branches also read the "NoAds" key to pick between two wordings, and a
 * name that matches no branch leaves the existing text untouched.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Works only on the GameObject it is attached to. That object's name is the lookup key and the
/// label component on that same object is the target, so every localized label needs its own
/// instance of this component and a name that matches one branch exactly.
/// </summary>
public class Language : MonoBehaviour
{
    /// <summary>
    /// Gate for the one-shot write in Update. A bool field starts out false, so nothing happens
    /// before Start sets it. Once the write pass finishes it stays false for the rest of this
    /// instance's life, because nothing here sets it back to true.
    /// </summary>
    bool avaible;

    /// <summary>
    /// Unity calls Start once per component instance, before that component's first Update. It does
    /// not call Start again when the component or its object is disabled and re-enabled, so the
    /// label is written once per instance, not once per activation.
    /// </summary>
    void Start()
    {
        // Arming the flag here ties the write to the component actually starting. An object that
        // begins inactive gets its localized text only on the first frame it is active and
        // enabled, and it shows whatever text it was authored with until then.
        avaible = true;
    }

    /// <summary>
    /// Does the whole lookup on the first frame and then idles, with later frames only testing the
    /// flag. If the stored language changes while this object exists, the change is not picked up
    /// until a new instance starts, for example when the scene is loaded again.
    /// </summary>
    void Update()
    {
        // If any assignment below throws, for instance because the expected Text or TextMesh
        // component is missing, control never reaches the line that clears the flag. The same
        // lookup, and the same exception, then repeats on every frame.
        if (avaible == true)
        {
            // Names are compared with ordinal, case-sensitive string equality, so "newgamebutton"
            // or a name with a trailing space falls through. Unity appends "(Clone)" to the names
            // of instantiated objects, so a cloned label matches no branch unless it is renamed.
            // The first matching branch wins, and because the names in this chain are all
            // different, at most one can match.
            if (gameObject.name == "NewGameButton")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Worked trace: a stored value of 2 fails the tests for 0 and 1 and takes the
                    // third branch, while a value of 7 or -1 fails all three and falls to the
                    // final else. A missing key reads as the default 0, so a fresh install shows
                    // this English text. GetComponent<Text>() needs a UnityEngine.UI.Text on this
                    // same object.
                    GetComponent<Text>().text = "START GAME";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    // The key is read again for each test instead of once. No code in this method
                    // writes it between the tests, and Update runs on the main thread, so the
                    // repeated reads see the same value within one pass.
                    GetComponent<Text>().text = "ゲームをスタート";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    // Index 2 is the last value tested explicitly. A new language needs another
                    // else-if before the final else in this branch and in every branch below, or
                    // objects without one will show the catch-all text for the new index.
                    GetComponent<Text>().text = "EMPEZAR JUEGO";
                }
                else
                {
                    // The final else is a catch-all, not a fixed index. It supplies the text for
                    // every stored value other than 0, 1 and 2, negative numbers included. The
                    // language comments above stop at 2 and do not name it.
                    GetComponent<Text>().text = "OYUNA BAŞLA";
                }
            }
            else if (gameObject.name == "OptionsButton")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // This button label is separate from the object named OptionsText further
                    // down, which gets a different wording. Renaming either object moves it to the
                    // other branch or to none.
                    GetComponent<Text>().text = "OPTIONS";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    // Same fall-through order as every branch: a stored 1 stops at this second
                    // test, so a 1 never reaches the later comparisons.
                    GetComponent<Text>().text = "オプション";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "OPCIONES";
                }
                else
                {
                    GetComponent<Text>().text = "SEÇENEKLER";
                }
            }
            else if (gameObject.name == "CreditsButton")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Upper-case variant of the same idea as the object named Credits below, which
                    // uses title case. The two branches are independent, so editing one wording
                    // does not change the other.
                    GetComponent<Text>().text = "CREDITS";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    // This Japanese string is the same one the Credits branch uses. Keep the two
                    // in step if one of them changes.
                    GetComponent<Text>().text = "通行人";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "CRÉDITOS";
                }
                else
                {
                    GetComponent<Text>().text = "EMEĞİ GEÇENLER";
                }
            }
            else if (gameObject.name == "QuitButton")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The first three strings here match those of the QuitText branch, but the
                    // catch-all text differs between them. Changing the Quit wording means editing
                    // both branches.
                    GetComponent<Text>().text = "QUIT";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "終了する";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "SALIR";
                }
                else
                {
                    // The catch-all for this button is longer than the one QuitText uses, so the
                    // two Quit labels can differ in the fallback language while they match in the
                    // others.
                    GetComponent<Text>().text = "OYUNDAN ÇIK";
                }
            }
            else if (gameObject.name == "HowToPlayButton")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The space before the exclamation mark is part of the string in all four
                    // languages, so the label layout has to leave room for it.
                    GetComponent<Text>().text = "HOW TO PLAY !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    // The Japanese text keeps the ASCII exclamation mark with a leading space,
                    // while several later Japanese strings use the full-width mark instead. Match
                    // the neighbouring style when editing.
                    GetComponent<Text>().text = "遊び方 !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "COMO JUGAR !";
                }
                else
                {
                    GetComponent<Text>().text = "NASIL OYNANIR !";
                }
            }
            else if (gameObject.name == "SFXVolume")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Only the caption is set here. No code in this class reads or changes any
                    // volume, so the slider or control next to this label is handled elsewhere.
                    GetComponent<Text>().text = "SFX Volume";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "エフェクト音量";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Volumen de Efectos";
                }
                else
                {
                    GetComponent<Text>().text = "Efekt Sesleri";
                }
            }
            else if (gameObject.name == "MusicVolume")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Paired caption for the music control, built the same way as the SFXVolume
                    // branch above. Both labels use mixed case, unlike the upper-case menu
                    // buttons.
                    GetComponent<Text>().text = "Music Volume";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "ミュージックボリューム";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Volumen de Música";
                }
                else
                {
                    GetComponent<Text>().text = "Müzik Sesleri";
                }
            }
            else if (gameObject.name == "Return")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // A single name, Return, serves every object that needs this caption. Each
                    // such object must be named exactly "Return" to be localized.
                    GetComponent<Text>().text = "RETURN";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "戻る";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "REGRESAR";
                }
                else
                {
                    GetComponent<Text>().text = "GERİ";
                }
            }
            else if (gameObject.name == "PackUpYourArmory")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Headline text. Every language keeps a trailing exclamation mark: the ASCII
                    // "!" with a space in English, Spanish and the catch-all, and the full-width
                    // form in Japanese.
                    GetComponent<Text>().text = "Pack Up Your Armory !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたの武器を詰めてください！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Prepara Equipamiento !";
                }
                else
                {
                    GetComponent<Text>().text = "Teçhizatını Topla !";
                }
            }
            else if (gameObject.name == "ChooseMap")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Companion headline to PackUpYourArmory, with the same punctuation pattern
                    // across the four strings.
                    GetComponent<Text>().text = "Choose Your Map !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたの地図を選んでください！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Escoge Tu Mapa !";
                }
                else
                {
                    GetComponent<Text>().text = "Haritanı Seç !";
                }
            }
            else if (gameObject.name == "Dock")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Map caption. Note that the catch-all wording differs in length from the
                    // others, so the label must fit the longest of the four strings.
                    GetComponent<Text>().text = "DOCK";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "ドック";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "MUELLE";
                }
                else
                {
                    GetComponent<Text>().text = "LİMAN";
                }
            }
            else if (gameObject.name == "SCIFI")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The stored values 0 and 1 produce the same text here, because the Japanese
                    // branch repeats the English string. Only index 2 and the catch-all show
                    // different wording.
                    GetComponent<Text>().text = "SCI-FI";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "SCI-FI";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "CIENCIA FICCIÓN";
                }
                else
                {
                    GetComponent<Text>().text = "BİLİMKURGU";
                }
            }
            else if (gameObject.name == "CS")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The object name CS is matched exactly as written. The English, Japanese and
                    // catch-all strings end in three period characters, while the Spanish one uses
                    // a single ellipsis character, so the rendered widths differ slightly.
                    GetComponent<Text>().text = "Coming Soon...";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "近日公開...";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Próximamente…";
                }
                else
                {
                    GetComponent<Text>().text = "Pek Yakında...";
                }
            }
            else if (gameObject.name == "WeaponBox")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // First of three sibling captions (WeaponBox, PerkBox, UtilityBox) that share
                    // one title-case pattern. Only the caption is set, and nothing about the box
                    // contents is read here.
                    GetComponent<Text>().text = "Weapon Box";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "武器ボックス";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Caja de Armas";
                }
                else
                {
                    GetComponent<Text>().text = "Silah Kutusu";
                }
            }
            else if (gameObject.name == "PerkBox")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Second sibling caption. Like the other two, the same four-way language test
                    // selects the text.
                    GetComponent<Text>().text = "Perk Box";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "パルクボックス";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Caja de Habilidad";
                }
                else
                {
                    GetComponent<Text>().text = "Özellik Kutusu";
                }
            }
            else if (gameObject.name == "UtilityBox")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Third sibling caption. The Spanish and catch-all wordings do not follow the
                    // English word for word, so translators should check all three boxes together.
                    GetComponent<Text>().text = "Utility Box";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "ユーティリティボックス";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Caja de Especial";
                }
                else
                {
                    GetComponent<Text>().text = "Güç Kutusu";
                }
            }
            else if (gameObject.name == "WatchAd")
            {
                // Before any language test, the "NoAds" key chooses which set of four strings is
                // used. Only an exact stored 1 selects the first set. A missing key reads as 0,
                // and 0 or any other value selects the ad wording in the else part.
                if (PlayerPrefs.GetInt("NoAds", 0) == 1)
                {
                    //int Language
                    //0 English
                    //1 Japanese
                    //2 Spanish
                    if (PlayerPrefs.GetInt("Language", 0) == 0)
                    {
                        // With NoAds equal to 1, this object shows an action caption instead of
                        // the ad prompt. The language test that follows is the same four-way chain
                        // as everywhere else.
                        GetComponent<Text>().text = "Turn!";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 1)
                    {
                        GetComponent<Text>().text = "廻る!";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 2)
                    {
                        GetComponent<Text>().text = "Girar!";
                    }
                    else
                    {
                        GetComponent<Text>().text = "Döndür!";
                    }
                }
                else
                {
                    //int Language
                    //0 English
                    //1 Japanese
                    //2 Spanish
                    if (PlayerPrefs.GetInt("Language", 0) == 0)
                    {
                        // Shown when NoAds is anything but 1. These four strings are the same ones
                        // the WatchAdS branch uses in its own else part.
                        GetComponent<Text>().text = "Watch Ad!";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 1)
                    {
                        GetComponent<Text>().text = "広告を見る!";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 2)
                    {
                        GetComponent<Text>().text = "Ver Anuncio!";
                    }
                    else
                    {
                        GetComponent<Text>().text = "Reklam İzle!";
                    }
                }
            }
            else if (gameObject.name == "WatchAdS")
            {
                // Same NoAds switch as the WatchAd branch, but the strings in its first part
                // differ. Here, a stored 1 yields a yes-style caption.
                if (PlayerPrefs.GetInt("NoAds", 0) == 1)
                {
                    //int Language
                    //0 English
                    //1 Japanese
                    //2 Spanish
                    if (PlayerPrefs.GetInt("Language", 0) == 0)
                    {
                        // With NoAds equal to 1, these four strings match the YesText branch
                        // exactly, so a wording change there should be repeated here.
                        GetComponent<Text>().text = "YES";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 1)
                    {
                        GetComponent<Text>().text = "はい";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 2)
                    {
                        GetComponent<Text>().text = "SI";
                    }
                    else
                    {
                        GetComponent<Text>().text = "EVET";
                    }
                }
                else
                {
                    //int Language
                    //0 English
                    //1 Japanese
                    //2 Spanish
                    if (PlayerPrefs.GetInt("Language", 0) == 0)
                    {
                        // The fallback ad prompt, identical to the WatchAd branch's else part. The
                        // two objects therefore look the same whenever NoAds is not 1.
                        GetComponent<Text>().text = "Watch Ad!";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 1)
                    {
                        GetComponent<Text>().text = "広告を見る!";
                    }
                    else if (PlayerPrefs.GetInt("Language", 0) == 2)
                    {
                        GetComponent<Text>().text = "Ver Anuncio!";
                    }
                    else
                    {
                        GetComponent<Text>().text = "Reklam İzle!";
                    }
                }
            }
            else if (gameObject.name == "Credits")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Title-case heading, distinct from the CreditsButton caption above. The
                    // Japanese string is shared with that branch.
                    GetComponent<Text>().text = "Credits";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "通行人";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Créditos";
                }
                else
                {
                    GetComponent<Text>().text = "Emeği Geçenler";
                }
            }
            else if (gameObject.name == "GameDesign")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Section heading. The person lines that follow it are separate objects with
                    // their own names, so every line of the credits is localized on its own.
                    GetComponent<Text>().text = "Game Design";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "ゲームデザイン";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Diseño del Juego";
                }
                else
                {
                    GetComponent<Text>().text = "Oyun Tasarımı";
                }
            }
            else if (gameObject.name == "Programming")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Heading for the Programming0 and Programming1 lines below.
                    GetComponent<Text>().text = "Programming";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "プログラミング";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Programación";
                }
                else
                {
                    GetComponent<Text>().text = "Programlama";
                }
            }
            else if (gameObject.name == "Programming0")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The "\\" in a regular C# string literal is one backslash character. The
                    // label therefore shows the name, a space, a backslash, a space and the role.
                    // Only the role part changes between languages, and the name part is repeated
                    // unchanged in all four strings.
                    GetComponent<Text>().text = "Jordan Vale \\ Executive Programmer";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Jordan Vale \\ エグゼクティブプログラマー";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Jordan Vale \\ Programador Ejecutivo";
                }
                else
                {
                    // Any change to the name part has to be made in all four strings of this
                    // branch, because each is a separate literal.
                    GetComponent<Text>().text = "Jordan Vale \\ Yönetici Programcı";
                }
            }
            else if (gameObject.name == "Programming1")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Same name \ role layout as Programming0, with the role translated and the
                    // name kept identical in every language.
                    GetComponent<Text>().text = "Robin Marsh \\ Consultant Programmer";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Robin Marsh \\ コンサルタントプログラマー";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Robin Marsh \\ Programador Consultor";
                }
                else
                {
                    GetComponent<Text>().text = "Robin Marsh \\ Danışman Programcı";
                }
            }
            else if (gameObject.name == "Arts&Graphics")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The ampersand in the object name is part of the match, so the object must be
                    // named exactly "Arts&Graphics", with no spaces around it.
                    GetComponent<Text>().text = "Arts & Graphics";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "芸術とグラフィックス";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Arte y Gráficos";
                }
                else
                {
                    GetComponent<Text>().text = "Sanat & Grafik";
                }
            }
            else if (gameObject.name == "Art0")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Credit line using the name \ role layout. The same name also appears in the
                    // Name0 branch, so a spelling change has to be made in both places.
                    GetComponent<Text>().text = "Kai Linden \\ Executive Game Artist";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Kai Linden \\ エグゼクティブゲームアーティスト";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Kai Linden \\ Artista Ejecutivo";
                }
                else
                {
                    GetComponent<Text>().text = "Kai Linden \\ Yönetici Grafik Sanatçısı";
                }
            }
            else if (gameObject.name == "Art1")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Credit line with the same layout. The "3D" prefix is kept as-is in all four
                    // role translations.
                    GetComponent<Text>().text = "Morgan Holt \\ 3D Game Artist";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Morgan Holt \\ 3Dゲームアーティスト";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Morgan Holt \\ Artista 3D";
                }
                else
                {
                    GetComponent<Text>().text = "Morgan Holt \\ 3D Grafik Sanatçısı";
                }
            }
            else if (gameObject.name == "Art2")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Credit line with the same layout. Its name also appears in the Name2 branch
                    // below.
                    GetComponent<Text>().text = "Sam Okafor \\ 2D Game Artist";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Sam Okafor \\ 2Dゲームアーティスト";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Sam Okafor \\ Artista 2D";
                }
                else
                {
                    GetComponent<Text>().text = "Sam Okafor \\ 2D Grafik Sanatçısı";
                }
            }
            else if (gameObject.name == "LevelDesign")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Section heading in the credits, built like the other headings with no name
                    // part.
                    GetComponent<Text>().text = "Level Design";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "レベルの設計";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Diseño de Niveles";
                }
                else
                {
                    GetComponent<Text>().text = "Bölüm Tasarımı";
                }
            }
            else if (gameObject.name == "Voices")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Heading for the Name0, Name1 and Name2 lines that follow.
                    GetComponent<Text>().text = "Voices";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "声";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Voces";
                }
                else
                {
                    GetComponent<Text>().text = "Seslendirme";
                }
            }
            else if (gameObject.name == "Name0")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // These voice lines use " - " between the name and the role, not the backslash
                    // used in the programming and art lines, so keep that separator when adding
                    // entries.
                    GetComponent<Text>().text = "Kai Linden - Light Enemy";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Kai Linden - ライト敵";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Kai Linden - Enemigo Ligero";
                }
                else
                {
                    GetComponent<Text>().text = "Kai Linden - Sıska Düşman";
                }
            }
            else if (gameObject.name == "Name1")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Same name - role format. Only the text after the hyphen is translated.
                    GetComponent<Text>().text = "Casey Drummond - Heavy Enemy";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Casey Drummond - 重い敵";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Casey Drummond - Enemigo Pesado";
                }
                else
                {
                    GetComponent<Text>().text = "Casey Drummond - Şişman Düşman";
                }
            }
            else if (gameObject.name == "Name2")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Same name - role format. The name part also appears in the Art2 branch.
                    GetComponent<Text>().text = "Sam Okafor - Strong Enemy";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "Sam Okafor - 強い敵";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Sam Okafor - Enemigo Fuerte";
                }
                else
                {
                    GetComponent<Text>().text = "Sam Okafor - Kaslı Düşman";
                }
            }
            else if (gameObject.name == "Musics")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Heading for the music credits, written the same way as the other section
                    // headings.
                    GetComponent<Text>().text = "Musics";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "音楽";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Música";
                }
                else
                {
                    GetComponent<Text>().text = "Müzikler";
                }
            }
            else if (gameObject.name == "Continue")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Button caption. The catch-all string is much shorter than the English one,
                    // so the button width is set by the longest translation.
                    GetComponent<Text>().text = "CONTINUE";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "持続する";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "CONTINUAR";
                }
                else
                {
                    GetComponent<Text>().text = "DEVAM";
                }
            }
            else if (gameObject.name == "BoardName")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The only branch that writes to a TextMesh instead of a UI Text. The object
                    // named BoardName needs a TextMesh component. If it has only a UI Text,
                    // GetComponent<TextMesh>() finds nothing, the assignment throws, and the flag
                    // is never cleared.
                    GetComponent<TextMesh>().text = "Tap to Stop";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<TextMesh>().text = "タッチして停止する";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<TextMesh>().text = "Toque para Detener";
                }
                else
                {
                    GetComponent<TextMesh>().text = "Durdurmak İçin Dokun";
                }
            }
            else if (gameObject.name == "Ok")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Dialog confirm caption. Index 2 gets a different word, not a copy of the
                    // English one.
                    GetComponent<Text>().text = "OK";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "オーケー";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "VALE";
                }
                else
                {
                    GetComponent<Text>().text = "Tamam";
                }
            }
            else if (gameObject.name == "Wonm4h")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Start of the Won... reward messages. Every one of them uses the same
                    // four-way test, and only the object that is active and named exactly shows
                    // its message.
                    GetComponent<Text>().text = "You will start with M4 !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたはM4で始まります！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Comenzará con M4 !";
                }
                else
                {
                    GetComponent<Text>().text = "M4 ile başlayacaksın !";
                }
            }
            else if (gameObject.name == "Wonshotgunh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Reward text naming the starting weapon in capitals in English. The other
                    // languages name it in their own words.
                    GetComponent<Text>().text = "You will start with SHOTGUN !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたはショットガンで始まります！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Comenzará con ESCOPETA !";
                }
                else
                {
                    GetComponent<Text>().text = "Pompalı tüfekle ile başlayacaksın !";
                }
            }
            else if (gameObject.name == "Wonminih")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Same reward pattern. The Japanese string here uses an ASCII exclamation mark
                    // with a space, unlike the full-width mark in the shotgun message.
                    GetComponent<Text>().text = "You will start with MINIGUN !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたはミニガンで始まります !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Comenzará con AMETRALLADORA !";
                }
                else
                {
                    GetComponent<Text>().text = "MINIGUN ile başlayacaksın !";
                }
            }
            else if (gameObject.name == "Wonrpgh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Same reward pattern. The English and Japanese strings keep the abbreviation,
                    // while Spanish and the catch-all spell the weapon out.
                    GetComponent<Text>().text = "You will start with RPG !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたはRPGで始まります !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Comenzará con LANZACOHETES !";
                }
                else
                {
                    GetComponent<Text>().text = "Roket atar ile başlayacaksın !";
                }
            }
            else if (gameObject.name == "Wonflameh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Longest of the weapon reward messages in English. The label area must fit
                    // it.
                    GetComponent<Text>().text = "You will start with FLAMETHROWER !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたは火炎放射器から始めるでしょう！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Comenzará con LANZALLAMAS !";
                }
                else
                {
                    GetComponent<Text>().text = "Lav silahı ile başlayacaksın !";
                }
            }
            else if (gameObject.name == "Wonarmorh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Reward text for a lasting item, with the same punctuation rules as the
                    // weapon messages.
                    GetComponent<Text>().text = "You won a permanent ARMOR !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたは永久的な鎧を手に入れました！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Has ganado una ARMADURA permanente !";
                }
                else
                {
                    GetComponent<Text>().text = "Kalıcı ZIRH kazandın !";
                }
            }
            else if (gameObject.name == "Wonarh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The escape "\n" makes a line break. Because there is a space on each side of
                    // it, the first line ends with a space and the second starts with one. The
                    // other three languages are single-line strings.
                    GetComponent<Text>().text = "Your weapons will be \n RELOADED AUTOMATICALLY !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたの武器は自動的にリロードされます！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Tus armas se recargarán automáticamente !";
                }
                else
                {
                    GetComponent<Text>().text = "Şarjör OTOMATİK dolacak !";
                }
            }
            else if (gameObject.name == "Wonhealmoreh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Reward text on healing amount. The four strings are independent literals, so
                    // their wording is not tied together by code.
                    GetComponent<Text>().text = "Healers will HEAL you MORE !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "包帯はあなたにもっと人生を与えるでしょう！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Las CURAS the curan MAS !";
                }
                else
                {
                    GetComponent<Text>().text = "Bandajlar DAHA ÇOK can verecek !";
                }
            }
            else if (gameObject.name == "Wonhealrateh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Reward text on healing drop rate. Single line in every language.
                    GetComponent<Text>().text = "HEAL DROP RATE increased !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "勝利の包帯の割合が増加しました！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Probabilidad de CURAS aumentada !";
                }
                else
                {
                    GetComponent<Text>().text = "Bandaj DÜŞME ORANI artırıldı !";
                }
            }
            else if (gameObject.name == "Wonwrateh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // The English string breaks onto two lines with "\n", while the other three
                    // stay on one line. The rendered height can therefore change with the selected
                    // language.
                    GetComponent<Text>().text = "WEAPON DROP RATE\nincreased !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "勝利の武器の割合が増加しました！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Probabilidad de ARMAS aumentada !";
                }
                else
                {
                    GetComponent<Text>().text = "Silah DÜŞME ORANI artırıldı !";
                }
            }
            else if (gameObject.name == "Wonsth")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Special-ability messages use "\n" to produce three lines: a header, the
                    // ability name, and a duration note. All four languages keep the three-line
                    // layout.
                    GetComponent<Text>().text = "! Special Ability !\nSLOWMOTION\nfor a short time";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "! 特別な能力 !\nスローモーション\n短い時間に！";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "! Habilidad Especial !\nCAMARA LENTA\npor un tiempo corto.";
                }
                else
                {
                    GetComponent<Text>().text = "! Özel Yetenek !\nZAMANI YAVAŞLATMA\nkısa süreliğine";
                }
            }
            else if (gameObject.name == "Wonrfh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Same three-line layout as the Wonsth branch, with the header line repeated
                    // word for word across these ability messages.
                    GetComponent<Text>().text = "! Special Ability !\nRUN FASTER\nfor a short time";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "! 特別な能力 !\nより速く走る\n短い時間に";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "! Habilidad Especial !\nRAPÍDEZ\npor un tiempo corto.";
                }
                else
                {
                    GetComponent<Text>().text = "! Özel Yetenek !\nHIZLI KOŞMA\nkısa süreliğine";
                }
            }
            else if (gameObject.name == "Wonimmoh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Same three-line layout. Editing the shared header means changing it in every
                    // ability branch and every language.
                    GetComponent<Text>().text = "! Special Ability !\nIMMORTALITY\nfor a short time";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "! 特別な能力 !\n不死\n短い時間に";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "! Habilidad Especial !\nINMORTALIDAD\npor un tiempo corto.";
                }
                else
                {
                    GetComponent<Text>().text = "! Özel Yetenek !\nÖLÜMSÜZLÜK\nkısa süreliğine";
                }
            }
            else if (gameObject.name == "Wonash")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Two-line variant: header and ability name, with no duration line. This holds
                    // in all four languages here and in the Wonozh branch.
                    GetComponent<Text>().text = "! Special Ability !\nAIRSTRIKE";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "! 特別な能力 !\n空爆";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "! Habilidad Especial !\nATAQUE AÉREO";
                }
                else
                {
                    GetComponent<Text>().text = "! Özel Yetenek !\nHAVA SALDIRISI";
                }
            }
            else if (gameObject.name == "Wonozh")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Two-line ability message with the same header as the others.
                    GetComponent<Text>().text = "! Special Ability !\nLEAP BACK";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "! 特別な能力 !\n跳躍する";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "! Habilidad Especial !\nSALTO ATRÁS";
                }
                else
                {
                    GetComponent<Text>().text = "! Özel Yetenek !\nGERİ SIÇRAMA";
                }
            }
            else if (gameObject.name == "RestartText")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Pause or end-screen caption. It is separate from the RTG question below,
                    // which asks about restarting.
                    GetComponent<Text>().text = "RESTART";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "再起動";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "REINICIAR";
                }
                else
                {
                    GetComponent<Text>().text = "BAŞTAN BAŞLA";
                }
            }
            else if (gameObject.name == "OptionsText")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Caption only. Muting is not toggled here, and nothing in this class reads or
                    // writes a sound setting.
                    GetComponent<Text>().text = "TOGGLE MUTE";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "ミュートを切り替える";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "SILENCIAR";
                }
                else
                {
                    GetComponent<Text>().text = "SES AÇ/KAPA";
                }
            }
            else if (gameObject.name == "QuitText")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Shares its first three strings with QuitButton, but has its own catch-all
                    // wording.
                    GetComponent<Text>().text = "QUIT";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "終了する";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "SALIR";
                }
                else
                {
                    // Shorter catch-all than the QuitButton branch, so the two Quit labels differ
                    // only in the fallback language.
                    GetComponent<Text>().text = "ÇIK";
                }
            }
            else if (gameObject.name == "NoText")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Stored values 0 and 2 give the same text here, because the Spanish branch
                    // repeats the English word.
                    GetComponent<Text>().text = "NO";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "いいえ";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "NO";
                }
                else
                {
                    GetComponent<Text>().text = "HAYIR";
                }
            }
            else if (gameObject.name == "YesText")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // These four strings are repeated in the WatchAdS branch when NoAds is 1.
                    GetComponent<Text>().text = "YES";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "はい";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "SI";
                }
                else
                {
                    GetComponent<Text>().text = "EVET";
                }
            }
            else if (gameObject.name == "KYC")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Longest single-line question in the chain. No wrapping is done here, so the
                    // Text component's own overflow settings decide how it fits.
                    GetComponent<Text>().text = "KEEP YOUR CURRENT SCORE AND STARTING EQUIPMENT?";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたの現在のスコアと始動装置を維持したいですか";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "MANTENER TU PUNTUACIÓN Y EQUIPAMIENTO INICIAL?";
                }
                else
                {
                    GetComponent<Text>().text = "PUANINI VE EKİPMANINI KORUMAK İSTER MİSİN?";
                }
            }
            else if (gameObject.name == "RTG")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Confirmation question. The object name RTG is matched exactly as written.
                    GetComponent<Text>().text = "RESTART THE GAME?";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "ゲームを再開しますか";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "REINICIAR JUEGO?";
                }
                else
                {
                    GetComponent<Text>().text = "OYUNA BAŞTAN BAŞLA?";
                }
            }
            else if (gameObject.name == "QTM")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Confirmation question. The English and catch-all strings have a space before
                    // the question mark, while the Spanish and Japanese ones do not.
                    GetComponent<Text>().text = "QUIT TO MENU ?";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "メニューを終了しますか";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "SALIR AL MENU?";
                }
                else
                {
                    GetComponent<Text>().text = "ANA MENÜYE DÖN ?";
                }
            }
            else if (gameObject.name == "Loading")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Caption for the loading screen. Like every label here, it is set once on the
                    // object's first active frame and not animated by this class.
                    GetComponent<Text>().text = "LOADING...";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "読み込んでいます...";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "CARGANDO...";
                }
                else
                {
                    GetComponent<Text>().text = "YÜKLENİYOR...";
                }
            }
            else if (gameObject.name == "ShowBlood")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Caption only. This class neither reads nor stores any blood setting.
                    GetComponent<Text>().text = "Show Blood";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "血液を見る";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Mostrar Sangre";
                }
                else
                {
                    GetComponent<Text>().text = "Kan Efekti";
                }
            }
            else if (gameObject.name == "Warning")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Message text only. Whether a prize is granted is decided elsewhere, not by
                    // anything read here.
                    GetComponent<Text>().text = "You must watch ad for prize!";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "あなたは賞品を得るために広告を見なければなりません";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "Debes ver el anuncio para obtener el premio";
                }
                else
                {
                    GetComponent<Text>().text = "Ödül için reklam izlemelisin!";
                }
            }
            else if (gameObject.name == "RemoveAdsButton")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Button caption only. This branch never writes the "NoAds" key, which is only
                    // read here by the two WatchAd branches.
                    GetComponent<Text>().text = "REMOVE ADS !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "広告を削除 !";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "QUITAR ANUNCIOS !";
                }
                else
                {
                    GetComponent<Text>().text = "REKLAMLARI KALDIR !";
                }
            }
            else if (gameObject.name == "LeaderboardsButton")
            {
                //int Language
                //0 English
                //1 Japanese
                //2 Spanish
                if (PlayerPrefs.GetInt("Language", 0) == 0)
                {
                    // Last branch in the chain. A new label name can be added as another else-if
                    // after this one, before the flag is cleared.
                    GetComponent<Text>().text = "GLOBAL SCORE";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 1)
                {
                    GetComponent<Text>().text = "世界的得点";
                }
                else if (PlayerPrefs.GetInt("Language", 0) == 2)
                {
                    GetComponent<Text>().text = "PUNTUACIÓN GLOBAL";
                }
                else
                {
                    GetComponent<Text>().text = "KÜRESEL SKOR";
                }
            }

            // Placed after the whole chain so it runs whether or not a name matched. An object
            // whose name matches nothing keeps its authored text and is not checked again on later
            // frames.
            avaible = false;
        }
    }
}
