/*
 * When an object tagged Player collides with this one, darkens its material and retags it Hit, so
 * Score no longer counts bumps against it.
 */
using UnityEngine;

public class ObjectHit : MonoBehaviour
{
    private MeshRenderer meshRenderer;
    [SerializeField] private Color wallNewColor = new Color(0.1f, 0.1f, 0.1f);

    private void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
           
            meshRenderer.material.color = wallNewColor;
            gameObject.tag = "Hit";
        }
    }
}
