using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the Slajder_i_kliker object. The steps and the choices by number come here and are
/// applied through kontrolaEfekata; the slider shows the current effect's 1-based number.
/// </summary>
public class SlajderZaEfekte : MonoBehaviour {
    public Slider slajder;
    public kontrolaEfekata kontrola_efekata;

    /// <summary>
    /// plusminus is +1 for next and -1 for previous. Before any choice Get_Index_Efekta() is -1, so
    /// +1 gives effect 1 and -1 goes below the first, which ProveriBrojac wraps to the last.
    /// </summary>
    public void KliknutoSledeceDugme(int plusminus) {
        kontrola_efekata.OdaberiEfekatPoIndeksu(kontrola_efekata.Get_Index_Efekta() + 1 + plusminus);
    }

    /// <summary>
    /// indeks is 1-based, as on the slider.
    /// </summary>
    public void Kliknuto_dugme(int indeks) {
        kontrola_efekata.OdaberiEfekatPoIndeksu(indeks);
    }

    /// <summary>
    /// Only moves the slider; the effect is already applied.
    /// </summary>
    public void Plus_Minus_Postavljanje_Efekta(int indeks) {
        slajder.value = indeks;
    }
}
