/*
 * Counts bumps and pick-ups and shows them in two text fields. Entering a PickUp trigger adds a
 * pick-up at once and shrinks that object before destroying it. Colliding with anything not tagged
 * Hit or Field adds a bump, and touching Field with at least 12 pick-ups shows the win text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Score : MonoBehaviour
{
    public int hits;
    public int pickUps;
    public TextMeshProUGUI countText;
    public TextMeshProUGUI pickUpText;
    public GameObject winTextObject;

    private void Start()
    {
        winTextObject.SetActive(false);
        SetCountText();
        SetPickUpText();
    }

    private void SetCountText()
    {
        countText.text = "Bumps: " + hits.ToString();
    }

    private void SetPickUpText()
    {
        pickUpText.text = "Pick-ups: " + pickUps.ToString();
    }

    IEnumerator ReduceObject(GameObject gameObject)
    {
        int numberOfSteps = 4;
        float stepDelta = 0.25f;

        // Four steps of 0.25 take 1 off each scale axis, waiting 0.0625 seconds after each, so the
        // shrink lasts about 0.25 seconds before Destroy.
        for (int i = 0; i < numberOfSteps; i++)
        {
            gameObject.transform.localScale -= new Vector3(stepDelta, stepDelta, stepDelta);

            yield return new WaitForSeconds(stepDelta / numberOfSteps);
        }

        Destroy(gameObject);
    }

   private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("PickUp"))
        {
            StartCoroutine(ReduceObject(other.gameObject));
            pickUps ++;
            SetPickUpText();
            
        }
    }

    private void OnCollisionEnter(Collision other) 
    {
        if(other.gameObject.tag == "Field" && pickUps >= 12)
        {
            winTextObject.SetActive(true);
        }

        if(other.gameObject.tag != "Hit" && other.gameObject.tag != "Field")
        {
            hits ++;
            SetCountText();
        }
    }
}
