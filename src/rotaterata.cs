/*
 * Tilts the rata object one degree per key press, W/S around x and A/D around z, unless the NoMove
 * component's Arvo is 1. Escape shows both Escnaytto and EscCanvas even while frozen.
 */
using UnityEngine;


//https://forum.unity.com/threads/how-do-i-get-object-rotation-with-wasd.1120495/
//WASD
public class rotaterata : MonoBehaviour
{
    public GameObject EscCanvas;
    public GameObject rata;
    public GameObject Escnaytto;
    public NoMove noMoves;
    public GameObject pallo;
    /// <summary>
    /// Tilt around x in whole degrees, counted from zero at start.
    /// </summary>
    int yllapito;
    public int vasempaan;
    void Start()
    {
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape)){
            Escnaytto.SetActive(true);
            EscCanvas.SetActive(true);
        }
        if (noMoves.Arvo==1)
            {

            }
        else
            {

                    if(Input.GetKeyDown(KeyCode.W))
                    {
                        
                        yllapito= yllapito+1;
                        // The rotation is rebuilt from both counters on every press, so y stays
                        // zero. E.g. W three times then D once gives Euler angles (3, 0, -1).
                        rata.transform.rotation=Quaternion.Euler(yllapito,0,vasempaan);
                    }
                    if(Input.GetKeyDown(KeyCode.S))
                    {
                        
                        yllapito= yllapito-1;
                        rata.transform.rotation=Quaternion.Euler(yllapito,0,vasempaan);
                    }
                    if(Input.GetKeyDown(KeyCode.D))
                    {
                        
                        // D lowers vasempaan and A raises it, so D tilts toward negative rotation
                        // around z.
                        vasempaan= vasempaan-1;
                        rata.transform.rotation=Quaternion.Euler(yllapito,0,vasempaan);
                    }
                    if(Input.GetKeyDown(KeyCode.A))
                    {
                        
                        vasempaan= vasempaan+1;
                        rata.transform.rotation=Quaternion.Euler(yllapito,0,vasempaan);
                    }
            }
        
    }
}
//https://docs.unity3d.com/ScriptReference/Transform-rotation.html
//https://docs.unity3d.com/ScriptReference/Transform-eulerAngles.html
//https://forum.unity.com/threads/wasd-rotation.545034/
