/*
 * Coroutine that shows the bonus box for one second of scaled time, then hides it; it must be run
 * through StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShowBonusText : MonoBehaviour
{
    [SerializeField] GameObject bonusBox;
    
    public IEnumerator BonusSetActive() {
                   
        bonusBox.SetActive(true);
        yield return new WaitForSeconds(1f);
        bonusBox.SetActive(false);
                
    }
}
