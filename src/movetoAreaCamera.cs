/*
 * Switches this object among five areas. Each selector method activates one of the five data
 * GameObjects and deactivates the other four. It then moves this object onto the matching
 * Transform. Last, it enables one of the five waypoint components on this same GameObject and
 * disables the rest. start() makes the same choice as mekana() but leaves the position unchanged.
 * All five waypoint components must be attached to this GameObject, since each GetComponent result
 * is used directly.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class movetoAreaCamera : MonoBehaviour
{
    /// <summary>
    /// Destination points: only their position is read, and the matching selector copies it onto
    /// this object.
    /// </summary>
    public Transform leslie;
    public Transform carren;
    public Transform evans;
    public Transform mekan;
    public Transform nick;
    /// <summary>
    /// Every selector writes all five of these, so only the chosen one stays active, whatever was
    /// selected before.
    /// </summary>
    public GameObject mekandata;
    public GameObject lesliedata;
    public GameObject carrendata;
    public GameObject evansdata;
    public GameObject nickdata;
    /// <summary>
    /// Each holds a boxed bool. A chained assignment yields the value written to enabled, so this
    /// records the state just set, not a later read of the component.
    /// </summary>
    public object mekanWaypointsEnabled;
    public object leslieWaypointsEnabled;
    public object carrenWaypointsEnabled;
    public object nickWaypointsEnabled;
    /// <summary>
    /// True only after evansa() or when none of the selectors has run, since evansa() is the one
    /// selector that enables EnkWays.
    /// </summary>
    public object enkWaypointsEnabled;

    /// <summary>
    /// Sets the same state as mekana(): mekandata shown, mekanwaypoinnts enabled, all else off. It
    /// does not move this object.
    /// </summary>
    public virtual void start()
    {
        mekandata.gameObject.active = true;
        lesliedata.gameObject.active = false;
        carrendata.gameObject.active = false;
        evansdata.gameObject.active = false;
        nickdata.gameObject.active = false;
        mekanWaypointsEnabled = gameObject.GetComponent<mekanwaypoinnts>().enabled = true;
        leslieWaypointsEnabled = gameObject.GetComponent<leslieways>().enabled = false;
        carrenWaypointsEnabled = gameObject.GetComponent<Carrenways>().enabled = false;
        nickWaypointsEnabled = gameObject.GetComponent<nickways>().enabled = false;
        enkWaypointsEnabled = gameObject.GetComponent<EnkWays>().enabled = false;
    }

    /// <summary>
    /// All five data objects and all five waypoint flags are set, not only the new ones, so the
    /// previous selection is cleared whatever it was.
    /// </summary>
    public virtual void lesliea()
    {
        mekandata.gameObject.active = false;
        lesliedata.gameObject.active = true;
        carrendata.gameObject.active = false;
        evansdata.gameObject.active = false;
        nickdata.gameObject.active = false;
        // Only position is copied; this object keeps its own rotation and scale.
        gameObject.transform.position = leslie.position;
        mekanWaypointsEnabled = gameObject.GetComponent<mekanwaypoinnts>().enabled = false;
        leslieWaypointsEnabled = gameObject.GetComponent<leslieways>().enabled = true;
        carrenWaypointsEnabled = gameObject.GetComponent<Carrenways>().enabled = false;
        nickWaypointsEnabled = gameObject.GetComponent<nickways>().enabled = false;
        enkWaypointsEnabled = gameObject.GetComponent<EnkWays>().enabled = false;
    }

    /// <summary>
    /// carrendata active, position from carren, Carrenways enabled, the rest switched off.
    /// </summary>
    public virtual void carrena()
    {
        mekandata.gameObject.active = false;
        lesliedata.gameObject.active = false;
        carrendata.gameObject.active = true;
        evansdata.gameObject.active = false;
        nickdata.gameObject.active = false;
        gameObject.transform.position = carren.position;
        mekanWaypointsEnabled = gameObject.GetComponent<mekanwaypoinnts>().enabled = false;
        leslieWaypointsEnabled = gameObject.GetComponent<leslieways>().enabled = false;
        carrenWaypointsEnabled = gameObject.GetComponent<Carrenways>().enabled = true;
        nickWaypointsEnabled = gameObject.GetComponent<nickways>().enabled = false;
        enkWaypointsEnabled = gameObject.GetComponent<EnkWays>().enabled = false;
    }

    /// <summary>
    /// For evans, EnkWays is the component left enabled; this is the only pairing whose component
    /// name differs from the area name.
    /// </summary>
    public virtual void evansa()
    {
        mekandata.gameObject.active = false;
        lesliedata.gameObject.active = false;
        carrendata.gameObject.active = false;
        evansdata.gameObject.active = true;
        nickdata.gameObject.active = false;
        gameObject.transform.position = evans.position;
        mekanWaypointsEnabled = gameObject.GetComponent<mekanwaypoinnts>().enabled = false;
        leslieWaypointsEnabled = gameObject.GetComponent<leslieways>().enabled = false;
        carrenWaypointsEnabled = gameObject.GetComponent<Carrenways>().enabled = false;
        nickWaypointsEnabled = gameObject.GetComponent<nickways>().enabled = false;
        enkWaypointsEnabled = gameObject.GetComponent<EnkWays>().enabled = true;
    }

    /// <summary>
    /// Same choice as start() plus the move to mekan.position, so the initial area can be selected
    /// again after another selector ran.
    /// </summary>
    public virtual void mekana()
    {
        mekandata.gameObject.active = true;
        lesliedata.gameObject.active = false;
        carrendata.gameObject.active = false;
        evansdata.gameObject.active = false;
        nickdata.gameObject.active = false;
        gameObject.transform.position = mekan.position;
        mekanWaypointsEnabled = gameObject.GetComponent<mekanwaypoinnts>().enabled = true;
        leslieWaypointsEnabled = gameObject.GetComponent<leslieways>().enabled = false;
        carrenWaypointsEnabled = gameObject.GetComponent<Carrenways>().enabled = false;
        nickWaypointsEnabled = gameObject.GetComponent<nickways>().enabled = false;
        enkWaypointsEnabled = gameObject.GetComponent<EnkWays>().enabled = false;
    }

    /// <summary>
    /// nickdata active, position from nick, nickways enabled, the rest switched off.
    /// </summary>
    public virtual void nicka()
    {
        mekandata.gameObject.active = false;
        lesliedata.gameObject.active = false;
        carrendata.gameObject.active = false;
        evansdata.gameObject.active = false;
        nickdata.gameObject.active = true;
        gameObject.transform.position = nick.position;
        mekanWaypointsEnabled = gameObject.GetComponent<mekanwaypoinnts>().enabled = false;
        leslieWaypointsEnabled = gameObject.GetComponent<leslieways>().enabled = false;
        carrenWaypointsEnabled = gameObject.GetComponent<Carrenways>().enabled = false;
        nickWaypointsEnabled = gameObject.GetComponent<nickways>().enabled = true;
        enkWaypointsEnabled = gameObject.GetComponent<EnkWays>().enabled = false;
    }
}
