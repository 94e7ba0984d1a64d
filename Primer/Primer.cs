// Does the engine's part: builds the scene that the editor would hold, sends Start once, then plays
// each line of standard input as frames, sending Update each frame, and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Primer {
    public static kontrolaEfekata NapraviScenu() {
        GameObject.NovaScena();
        GameObject kamera = new GameObject();
        kamera.transform.position = new Vector3(0, 0, -10);
        Camera.main = kamera.AddComponent<Camera>();

        GameObject slajder_i_kliker = new GameObject();
        SlajderZaEfekte slajder = slajder_i_kliker.AddComponent<SlajderZaEfekte>();
        // Slider and SlajderZaEfekte share the object stored as Slajder_i_kliker, so Odigraj and
        // Ekran reach both from it.
        slajder.slajder = slajder_i_kliker.AddComponent<UnityEngine.UI.Slider>();

        kontrolaEfekata kontrola = new GameObject().AddComponent<kontrolaEfekata>();
        slajder.kontrola_efekata = kontrola;
        kontrola.kamera_sa_efektom = kamera;
        // Dugme(100, 50) spans x 25 to 175 and y 10 to 90, so "klik 100 50" hits it; Dugme(700,
        // 50) spans x 625 to 775.
        kontrola.dugme_prethodni_efekat = Dugme(100, 50);
        kontrola.dugme_sledeci_efekat = Dugme(700, 50);
        kontrola.redni_broj_i_ime = new GameObject().AddComponent<TextMesh>();
        kontrola.redni_broj_i_ime_tmpro = new GameObject().AddComponent<TMPro.TextMeshPro>();
        kontrola.Galerija = new GameObject();
        kontrola.Slajder_i_kliker = slajder_i_kliker.transform;

        // Sent after every field is set, so each script's Start already finds the camera, buttons,
        // labels and slider.
        PosaljiSvima("Start");
        return kontrola;
    }

    // A button 150 by 80 pixels around its place on the screen.
    private static Transform Dugme(float x, float y) {
        GameObject dugme = new GameObject();
        dugme.transform.position = new Vector3(x, y, 0);
        dugme.AddComponent<BoxCollider>().size = new Vector3(150, 80, 1);
        return dugme.transform;
    }

    private static void PosaljiSvima(string metoda) {
        // ToList takes a copy, because every new GameObject adds itself to scena, and an object
        // made while the message runs would otherwise break the loop.
        foreach (GameObject objekat in GameObject.scena.ToList()) {
            objekat.SendMessage(metoda);
        }
    }

    public static void Kadar(bool mis_pusten, params KeyCode[] tasteri) {
        Input.Kadar(mis_pusten, tasteri);
        PosaljiSvima("Update");
    }

    public static void Odigraj(kontrolaEfekata kontrola, string linija) {
        string[] reci = linija.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Space goes down in one frame and is released in the next, so Space on the next line
        // counts as a new press.
        if (linija.Trim() == "space") {
            Kadar(false, KeyCode.Space);
            Kadar(false);
        } else if (reci.Length == 3 && reci[0] == "klik") {
            Input.mousePosition = new Vector3(float.Parse(reci[1], CultureInfo.InvariantCulture), float.Parse(reci[2], CultureInfo.InvariantCulture), 0);
            Kadar(true);
        } else if (linija.Trim() == "shuffle") {
            kontrola.ShuffleEffect();
        } else if (int.TryParse(linija, out int broj)) {
            kontrola.Slajder_i_kliker.GetComponent<SlajderZaEfekte>().Kliknuto_dugme(broj);
        }
    }

    public static string Ekran(kontrolaEfekata kontrola) {
        // Each camera MonoBehaviour gives its type name and its own public fields, e.g.
        // "CameraFilterPack_Distortion_FishEye Distortion=0.92"; every field is read as float.
        string filteri = string.Join("; ", kontrola.kamera_sa_efektom.GetComponents<MonoBehaviour>().Select(filter =>
            filter.GetType().Name + string.Concat(filter.GetType().GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance).Select(polje =>
                " " + polje.Name + "=" + ((float)polje.GetValue(filter)).ToString(CultureInfo.InvariantCulture)))));
        return kontrola.redni_broj_i_ime.text + " | " + kontrola.redni_broj_i_ime_tmpro.text + " | " + filteri
            + " | slajder " + kontrola.Slajder_i_kliker.GetComponent<SlajderZaEfekte>().slajder.value
            + " | IndeksEfekta " + PlayerPrefs.GetInt("IndeksEfekta");
    }

    public static void Main() {
        kontrolaEfekata kontrola = NapraviScenu();
        string linija;
        // Prints one screen line for each input line, even for a line that changed nothing.
        while ((linija = Console.ReadLine()) != null) {
            Odigraj(kontrola, linija);
            Console.WriteLine(Ekran(kontrola));
        }
    }
}
