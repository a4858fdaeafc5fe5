/*
 * Each frame reads the tallennus counts of two Kolikko components and shows their sum on
 * Kolikkoteksti's TextMeshProUGUI, fetched once in Start; counts 1 and 2 display "3".
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Changetext : MonoBehaviour
{
    public GameObject Kolikkoteksti;

    public Kolikko Meidankolikko;
    public Kolikko Kolikko;

    public int maara;
    public int maara2;

    private TextMeshProUGUI objecti;
    void Start()
    {
        objecti = Kolikkoteksti.GetComponent<TextMeshProUGUI>();
    }

    // Update is called once per frame
    void Update()
    {
        maara = Meidankolikko.tallennus;
        maara2 = Kolikko.tallennus;
        maara = maara + maara2;
        objecti.text = maara.ToString();
    }
}
