/*
 * Switches a menu between seven screens, each a GameObject assigned in the Inspector. Every public
 * handler turns exactly one screen on and the other six off. Because each handler sets all seven,
 * calling them in any order leaves exactly one screen visible.
 */
using UnityEngine;

public class palen : MonoBehaviour {
    public GameObject banner, selection, guide, share, credit, option, store;

    // Use this for initialization
    void Start ()
    {
		
	}


    // Update is called once per frame
    void Update()
    {

    }
    public void On_play()
    {
        // If any of the seven fields is unassigned, SetActive throws at that line, and the screens
        // after it keep their previous state.
        banner.SetActive(true);
        selection.SetActive(false);
        this.guide.SetActive(false);
        this.share.SetActive(false);
        this.credit.SetActive(false);
        this.option.SetActive(false);
        this.store.SetActive(false);
    }
   /// <summary>
   /// On_store and on_store differ only by letter case, which C# treats as separate methods. This
   /// one shows the selection screen, not the store.
   /// </summary>
   public void On_store()
    {
        selection.SetActive(true);
        banner.SetActive(false);
        this.guide.SetActive(false);
        this.share.SetActive(false);
        this.credit.SetActive(false);
        this.option.SetActive(false);
        this.store.SetActive(false);

    }
    public void on_Guide()
    {
        selection.SetActive(false);
        banner.SetActive(false);
        this.guide.SetActive(true);
        this.share.SetActive(false);
        this.credit.SetActive(false);
        this.option.SetActive(false);
        this.store.SetActive(false);
    }
    public void on_Share()
    {
        selection.SetActive(false);
        banner.SetActive(false);
        this.guide.SetActive(false);
        this.share.SetActive(true);
        this.credit.SetActive(false);
        this.option.SetActive(false);
        this.store.SetActive(false);
    }
    public void on_credit()
    {

        selection.SetActive(false);
        banner.SetActive(false);
        this.guide.SetActive(false);
        this.share.SetActive(false);
        this.credit.SetActive(true);
        this.option.SetActive(false);
        this.store.SetActive(false);
    }
    public void on_option()
    {

        selection.SetActive(false);
        banner.SetActive(false);
        this.guide.SetActive(false);
        this.share.SetActive(false);
        this.credit.SetActive(false);
        this.option.SetActive(true);
        this.store.SetActive(false);

    }

    /// <summary>
    /// Shows the store screen itself, unlike On_store above.
    /// </summary>
    public void on_store()
    {

        selection.SetActive(false);
        banner.SetActive(false);
        this.guide.SetActive(false);
        this.share.SetActive(false);
        this.credit.SetActive(false);
        this.option.SetActive(false);
        this.store.SetActive(true);

    }
  
}
