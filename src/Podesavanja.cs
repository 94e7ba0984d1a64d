/// <summary>
/// Settings shared by the scripts: how many effects there are, which one is on, and the name that
/// the labels show for each. Entry i of imena_efekata_upper belongs to case i of
/// kontrolaEfekata.ZakaciSkriptu and holds the 1-based number and the name.
/// </summary>
public static class Podesavanja {
    public static int ukupan_broj_efekata = 35;

    /// <summary>
    /// The current effect's 0-based index, written by kontrolaEfekata.ProveriBrojac.
    /// </summary>
    public static int indeks_efekta;

    public static string[] imena_efekata_upper = new string[] { "1. TUNNEL", "2. TUNNEL 2", "3. PSYCHO",
        "4. AURA DISTORTION", "5. AURA", "6. VIDEO 3D", "7. VHS REWIND", "8. BROKEN GLASS", "9. BUBBLE",
        "10. BUBBLE 2", "11. OIL PAINT", "12. NIGHT VISION", "13. WATER 2", "14. WATER", "15. RAINBOW",
        "16. NEON GRADIENT", "17. SCREENS", "18. MIRROR", "19. HYPNO", "20. DRUNK 2", "21. DRUNK",
        "22. EYES VISION", "23. HORIZONTAL WAVE", "24. NOISE", "25. LENS", "26. HEAT", "27. FLUSH",
        "28. FLAG", "29. FISH EYE", "30. FISH EYE 2", "31. DREAM", "32. DISSIPATION", "33. BLACK HOLE",
        "34. BLACK HOLE 2", "35. BIG FACE"};
}
