/*
 * Declares a Unity component that exposes a static, publicly settable Instance property.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdManager : MonoBehaviour
{
    #region Singleton
    public static AdManager Instance { get; set; }
    void Start()
    {
        
    }
    #endregion
}
