/*
 * Exposes a parameterless method that forwards to the assigned Translation's PrevLang.
 */
using UnityEngine;

public class PrevLangButton : MonoBehaviour
{
    public Translation translation;
    public void PrevLang()
    {
        translation.PrevLang();
    }


}
