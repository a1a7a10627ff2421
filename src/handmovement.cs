/*
 * Plays a tutorial hand animation matched to the hint scene that is currently loaded. Each ForHand
 * call advances step and plays that step's clip. The last step resets step to 0, so the next call
 * starts the sequence over. HintSixShooter and HintdoubleNali use four clips, HintVolcanic three,
 * HintSingleNali five and HintBomb two.
 */
using UnityEngine;

public class handmovement : MonoBehaviour {
	public Animator hand ;
    int step;

	// Use this for initialization
	void Start () {
				
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void ForHand()
	{
        // step is raised before the scene check, so in any scene not listed below it grows with
        // every call and no clip plays.
        step++;
        if (Application.loadedLevelName == "HintSixShooter")
		{

            if (step == 1)
            {
                hand.Play("loder");
            }
            if (step == 2)
            {
                hand.Play("loderIn");
            }
			if(step==3)
			{
				hand.Play("lock");
			}
			if(step==4)
			{
				hand.Play("fire");
                // Resetting here means that after step 4 the fifth call plays loder again as step
                // 1.
                step = 0;
            }
            
           

		}
		else if(Application.loadedLevelName ==  "HintVolcanic")
		{
            if (step == 1)
            {
                hand.Play("bullet");
            }
            if (step == 2)
            {
                hand.Play("unlock");
            }

            if(step==3)
			{
				hand.Play("tigger");
                step = 0;

            }
            
		}
		else if(Application.loadedLevelName ==  "HintdoubleNali")
		{
            if (step == 1)
            {
                hand.Play("bullet");
            }
            if (step == 2)
            {
                hand.Play("bulletIn");
            }
            if(step == 3)
			{
				hand.Play("loderBand");
			}
			if(step == 4)
			{
				hand.Play("trigger");
                step = 0;
			}
		}
		else if(Application.loadedLevelName ==  "HintSingleNali")
		{
            if (step == 1)
            {
                hand.Play("loading");
            }
            if (step == 2)
            {
                hand.Play("bulletIn");
            }
            if (step == 3)
            {
                hand.Play("loadingOut");
            }
            if(step==4)
			{	
				hand.Play("Ghora");
			}
			if(step==5)
			{
				hand.Play("fire");
                step = 0;
            }
		}
		else if(Application.loadedLevelName ==  "HintBomb")
		{
            if (step == 1)
            {
                 hand.Play ("unlockPin");
            }
            if (step == 2)
            {
                hand.Play("explosion");
                step = 0;
            }
                
		}
	}
}
