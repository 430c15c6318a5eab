/*
 * Moves the mission steps forward when this object's trigger collider touches objects with certain
 * names. Each name runs one step: it shows or hides popups, map stages, bomb models or the door,
 * and usually spawns a star particle at PositionParticle. Mission two's bomb must be picked up
 * before the Buliding step. Mission three walks Maps 0 to 3 in order. Mission four goes key, then
 * door, then point. Each mission ends by calling MissionDone after a delay, which shows the
 * success panel.
 */
using UnityEngine;

public class Star_Cube : MonoBehaviour
{
    public GameObject Particale_Star;

    public GameObject MissionSuccessPanel;

    public GameObject PositionParticle;

    public GameObject Mission_one_A_Popup;
    public GameObject Mission_one_B_Popup;

    public GameObject Mission_One_END_heli_Success;

    //Mission Two
    public GameObject C4_Bomb_In_Ground;
    public GameObject C4_Bomb_In_Hand;
    public GameObject C4_Bomb_In_Building;

    public GameObject Buliding_Point;

    public GameObject Mission_two_A_Popup;
    public GameObject Mission_two_B_Popup;

    public GameObject Mission2_CutSceneoBJ;





    /// <summary>
    /// Must hold at least four entries, because the mission three steps use indices 0 to 3
    /// directly.
    /// </summary>
    public GameObject[] Maps;
    public GameObject Mission_three_A_Popup;
    public GameObject Mission_three_B_Popup;
    public GameObject Mission_three_C_Popup;

    public GameObject Mission_Four_A_Popup;
    public GameObject Mission_Four_B_Popup;
    public GameObject Mission_Four_C_Popup;


    public GameObject door;
    public Animator DoorAnim;
    public GameObject MissionFourPointCube;
    public GameObject keycube;

    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// The name of the object hit is checked against four separate groups of if statements. Every
    /// name is a different string, so at most one branch runs for each contact.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

        // The star object that was hit is destroyed so it cannot trigger again.
        if (col.transform.name == "Star-Cube")
        {
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Destroy(col.gameObject);
        }
        else if (col.transform.name == "Star-Cube-Girl")
        {
            // Changes popup A to popup B and shows the helicopter success object.
            Mission_one_A_Popup.SetActive(false);
            Mission_one_B_Popup.SetActive(true);
            Mission_One_END_heli_Success.SetActive(true);
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Destroy(col.gameObject);
        }


        //Mission Two

      

        if (col.transform.name == "Bomb_In_Ground")
        {
            // Picking up the bomb hides the ground model, shows the one in hand and turns on
            // Buliding_Point.
            C4_Bomb_In_Ground.SetActive(false);
            C4_Bomb_In_Hand.SetActive(true);
            C4_Bomb_In_Building.SetActive(false);
            Mission_two_B_Popup.SetActive(true);
            Mission_two_A_Popup.SetActive(false);
            Buliding_Point.SetActive(true);
        }
        else if (col.transform.name == "Buliding")
        {
            // Places the bomb on the building. Mission2_CutScene then finishes the mission 4
            // seconds later.
            C4_Bomb_In_Hand.SetActive(false);
            C4_Bomb_In_Building.SetActive(true);
            Mission2_CutScene();

        }
        //Mission Three
        if (col.transform.name == "1_Map")
        {
            // Each map step hides its own map and shows the next one. Step 2 also changes popup A
            // to B.
            Maps[0].SetActive(false);
            Maps[1].SetActive(true);
        }
        else if (col.transform.name == "2_Map")
        {
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Maps[1].SetActive(false);
            Mission_three_A_Popup.SetActive(false);
            Mission_three_B_Popup.SetActive(true);
            Maps[2].SetActive(true);
        }
        else if (col.transform.name == "3_Map")
        {
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Maps[2].SetActive(false);
            Maps[3].SetActive(true);
        }
        else if (col.transform.name == "4_Map")
        {
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Maps[3].SetActive(false);
            Mission_three_B_Popup.SetActive(false);
            Mission_three_C_Popup.SetActive(true);
            // Invoke finds MissionDone by its name as a string, so renaming that method breaks
            // this call without any compile error.
            Invoke("MissionDone", 4f);
        }

        if (col.transform.name == "KeyMissionFour")
        { 
            // Picking up the key hides the key cube and shows the door.
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Mission_Four_A_Popup.SetActive(false);
            Mission_Four_B_Popup.SetActive(true);
            keycube.SetActive(false);
            door.SetActive(true);
        }
        if (col.transform.name == "DoorMissionFour")
        {
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Mission_Four_B_Popup.SetActive(false);
            Mission_Four_C_Popup.SetActive(true);
            door.SetActive(false);
            MissionFourPointCube.SetActive(true);
            // Turning on the Animator at this point starts the door animation.
            DoorAnim.enabled = true;

        }
        if (col.transform.name == "PointMissionFour")
        {
            MissionFourPointCube.SetActive(false);
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            // Mission four ends 1 second after the point is reached.
            Invoke("MissionDone", 1f);
        }


    }
    void MissionDone()
    {
        // GetInt returns 0 when the key is missing. Only when the value is 3 does it hide popup C
        // and the object tagged Inven, and such an active object must exist in the scene.
        if (PlayerPrefs.GetInt("Mission") == 3)
        {
            Mission_three_C_Popup.SetActive(false);
            GameObject.FindWithTag("Inven").SetActive(false);
        }
        // The success panel is shown at the end of every mission.
        MissionSuccessPanel.SetActive(true);
    }
    void Mission2_CutScene()
    {
        Mission2_CutSceneoBJ.SetActive(true);
        Invoke("MissionDone", 4f);
    }
}
