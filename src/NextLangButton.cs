/*
 * Exposes a parameterless method that forwards to the assigned Translation's NextLang.
 */
using UnityEngine;

public class NextLangButton : MonoBehaviour
{
    public Translation translation;
    public void NextLang()
    {
        translation.NextLang();
    }


}
