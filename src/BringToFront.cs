/*
 * Moves its object to the last sibling whenever it is enabled, so it draws above its UI siblings.
 */
using UnityEngine;

//  This class can be added to any button to bring the button to the front rather than using transform.parent.
public class BringToFront : MonoBehaviour
{
    void OnEnable()
    {
        transform.SetAsLastSibling();
    }
}
