/*
 * Each frame, enables the child whose index is the saved "Selected Car" value; other children keep
 * their state.
 */
using UnityEngine;

public class SelectedCar : MonoBehaviour
{

    public Transform selectedRikshaw;
    void Start()
    {

    }

    void Update()
    {
        selectedRikshaw = this.gameObject.transform.GetChild(PlayerPrefs.GetInt("Selected Car"));
        selectedRikshaw.gameObject.SetActive(true);
    }

}
