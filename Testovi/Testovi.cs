/*
 * xUnit tests that each build a fresh scene with Primer.NapraviScenu, drive it with Primer.Odigraj
 * lines or raw Primer.Kadar frames, and check the effect index, the filters on the camera, the two
 * labels, the slider and the saved PlayerPrefs value. Only the scene and Camera.main are reset
 * between tests; PlayerPrefs and Podesavanja carry over from one test to the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins hold static state (Camera.main, PlayerPrefs, Input): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Testovi {
    private static MonoBehaviour[] Filteri(kontrolaEfekata kontrola) {
        return kontrola.kamera_sa_efektom.GetComponents<MonoBehaviour>();
    }

    private static float Slajder(kontrolaEfekata kontrola) {
        return kontrola.Slajder_i_kliker.GetComponent<SlajderZaEfekte>().slajder.value;
    }

    [Fact]
    public void SpaceKoracaJednomPoPritisku() {
        kontrolaEfekata kontrola = Primer.NapraviScenu();
        Primer.Odigraj(kontrola, "space");
        Assert.Equal(0, kontrola.Get_Index_Efekta());
        Primer.Kadar(false, KeyCode.Space);
        Primer.Kadar(false, KeyCode.Space);
        Primer.Kadar(false, KeyCode.Space);
        Assert.Equal(1, kontrola.Get_Index_Efekta());
        Primer.Kadar(false);
        Primer.Kadar(false, KeyCode.Space);
        Primer.Kadar(false);
        Assert.Equal(2, kontrola.Get_Index_Efekta());
        Assert.Equal("3. PSYCHO", kontrola.redni_broj_i_ime.text);
    }

    [Fact]
    public void KlikNaDugmeKoracaZaJedan() {
        kontrolaEfekata kontrola = Primer.NapraviScenu();
        Assert.Equal(-1, kontrola.Get_Index_Efekta());
        // The left button at (100, 50) steps back from -1, which wraps to the last effect: index
        // 34, slider 35.
        Primer.Odigraj(kontrola, "klik 100 50");
        Assert.Equal(34, kontrola.Get_Index_Efekta());
        Assert.Equal(35, Slajder(kontrola));
        Primer.Odigraj(kontrola, "klik 700 50");
        Assert.Equal(0, kontrola.Get_Index_Efekta());
        // x 400 lies between the two boxes (25 to 175 and 625 to 775), so nothing changes.
        Primer.Odigraj(kontrola, "klik 400 50");
        Assert.Equal(0, kontrola.Get_Index_Efekta());
        // Only one filter is left: the BigFace of index 34 is gone, and Tunnel holds its preset
        // Value2 of 0.4.
        Assert.IsType<CameraFilterPack_Vision_Tunnel>(Assert.Single(Filteri(kontrola)));
        Assert.Equal(0.4f, kontrola.kamera_sa_efektom.GetComponent<CameraFilterPack_Vision_Tunnel>().Value2);
    }

    [Fact]
    public void ShufflePrimenjujeJedanEfekat() {
        kontrolaEfekata kontrola = Primer.NapraviScenu();
        Primer.Odigraj(kontrola, "shuffle");
        int indeks = kontrola.Get_Index_Efekta();
        Assert.InRange(indeks, 0, 34);
        Assert.Single(Filteri(kontrola));
        Assert.Equal(Podesavanja.imena_efekata_upper[indeks], kontrola.redni_broj_i_ime.text);
        Assert.Equal(Podesavanja.imena_efekata_upper[indeks], kontrola.redni_broj_i_ime_tmpro.text);
        Assert.Equal(indeks + 1, Slajder(kontrola));
    }

    [Fact]
    public void IzborPoBroju() {
        kontrolaEfekata kontrola = Primer.NapraviScenu();
        Primer.Odigraj(kontrola, "33");
        CameraFilterPack_Distortion_BlackHole crna_rupa = Assert.IsType<CameraFilterPack_Distortion_BlackHole>(Assert.Single(Filteri(kontrola)));
        Assert.Equal(1.5f, crna_rupa.Size);
        Assert.Equal(30f, crna_rupa.Distortion);
        Assert.Equal(Podesavanja.imena_efekata_upper[32], kontrola.redni_broj_i_ime.text);
        Assert.Equal(Podesavanja.imena_efekata_upper[32], kontrola.redni_broj_i_ime_tmpro.text);
        Assert.Equal(33, Slajder(kontrola));
        // PlayerPrefs keeps the 1-based number, Podesavanja.indeks_efekta the 0-based index.
        Assert.Equal(33, PlayerPrefs.GetInt("IndeksEfekta"));
        Assert.Equal(32, Podesavanja.indeks_efekta);

        // 0 wraps to the last effect, and 36, one past 35, wraps to the first.
        Primer.Odigraj(kontrola, "0");
        Assert.Equal(34, kontrola.Get_Index_Efekta());
        Assert.IsType<CameraFilterPack_Distortion_BigFace>(Assert.Single(Filteri(kontrola)));
        Primer.Odigraj(kontrola, "36");
        Assert.Equal(0, kontrola.Get_Index_Efekta());
        Assert.Equal(1, PlayerPrefs.GetInt("IndeksEfekta"));
    }

    [Fact]
    public void ImenaSuNumerisanaPoSlucaju() {
        // Names must be one per effect, distinct, and numbered "1. " to "35. " in order.
        Assert.Equal(Podesavanja.ukupan_broj_efekata, Podesavanja.imena_efekata_upper.Length);
        Assert.Equal(Podesavanja.ukupan_broj_efekata, Podesavanja.imena_efekata_upper.Distinct().Count());
        for (int i = 0; i < Podesavanja.ukupan_broj_efekata; i++) {
            Assert.StartsWith((i + 1) + ". ", Podesavanja.imena_efekata_upper[i]);
        }
    }

    [Fact]
    public void DvaPresetaIstogFilteraOstavljajuJedan() {
        kontrolaEfekata kontrola = Primer.NapraviScenu();
        // Expected false before any effect is chosen.
        Assert.False(kontrola.ZakacenaSkripta());
        Primer.Odigraj(kontrola, "29");
        // Effects 29 and 30 are both FishEye presets; the second must leave a single FishEye
        // component, holding its own Distortion of 0.92.
        Primer.Odigraj(kontrola, "30");
        CameraFilterPack_Distortion_FishEye riblje_oko = Assert.IsType<CameraFilterPack_Distortion_FishEye>(Assert.Single(Filteri(kontrola)));
        Assert.Equal(0.92f, riblje_oko.Distortion);
    }
}
