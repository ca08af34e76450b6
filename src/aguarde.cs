/*
 * Main loads the scene at build index 1 with Application.LoadLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class aguarde : MonoBehaviour
{
    #region Public Methods

    public virtual void Main()
    {
        Application.LoadLevel(1);
    }
    #endregion
}
