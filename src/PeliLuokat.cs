/*
 * Holds a board as a static grid of squares, each square pairing a square object with a piece.
 */
using UnityEngine;

public class PeliLuokat
{
    public class PeliRuutu{
       public GameObject Ruutu; 
       public GameObject Nappula; 

       public PeliRuutu(GameObject ruutu){
           Ruutu=ruutu;
       }
    }
    
    public static PeliRuutu[,] Lauta;
}
