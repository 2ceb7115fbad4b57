using System;
using UnityEngine;

/// <summary>
/// The car's own drive, commanded by hareket and hareketmulti: gas and brake change the speed along
/// the car's forward, steering turns it about y while it moves, and the result goes to the
/// rigidbody's velocity, which the engine integrates.
/// </summary>
[Serializable]
public class CarControl : MonoBehaviour
{
    public float ivme = 10;
    public float frenivme = 20;
    public float maxhiz = 30;
    /// <summary>
    /// Degrees per second about y at full steering.
    /// </summary>
    public float donushizi = 60;

    private bool gazmi;
    private bool frenmi;
    private float donus;

    public virtual void gaz(bool basili)
    {
        gazmi = basili;
    }

    public virtual void fren(bool basili)
    {
        frenmi = basili;
    }

    public virtual void direksiyon(float deger)
    {
        // At rest the caller divides by a zero speed: NaN counts as straight, infinity as full lock.
        donus = float.IsNaN(deger) ? 0 : Math.Max(-1, Math.Min(1, deger));
    }

    public virtual void FixedUpdate()
    {
        // The speed is read back from the rigidbody, so a reset of its velocity stops the car.
        float hiz = rigidbody.velocity.magnitude;
        if (gazmi)
        {
            hiz = Math.Min(hiz + ivme * Time.deltaTime, maxhiz);
        }
        if (frenmi)
        {
            hiz = Math.Max(hiz - frenivme * Time.deltaTime, 0);
        }
        if (hiz > 0)
        {
            Vector3 yon = transform.eulerAngles;
            yon.y += donus * donushizi * Time.deltaTime;
            transform.eulerAngles = yon;
        }
        rigidbody.velocity = transform.TransformDirection(new Vector3(0, 0, 1)) * hiz;
    }
}
