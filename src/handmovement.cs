using UnityEngine;

public class handmovement : MonoBehaviour {
	public Animator hand ;
    int a;

	// Use this for initialization
	void Start () {
				
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void ForHand()
	{
        a++;
        if (Application.loadedLevelName == "HintSixShooter")
		{

            if (a == 1)
            {
                hand.Play("loder");
            }
            if (a == 2)
            {
                hand.Play("loderIn");
            }
			if(a==3)
			{
				hand.Play("lock");
			}
			if(a==4)
			{
				hand.Play("fire");
                a = 0;
            }
            
           

		}
		else if(Application.loadedLevelName ==  "HintVolcanic")
		{
            if (a == 1)
            {
                hand.Play("bullet");
            }
            if (a == 2)
            {
                hand.Play("unlock");
            }

            if(a==3)
			{
				hand.Play("tigger");
                a = 0;

            }
            
		}
		else if(Application.loadedLevelName ==  "HintdoubleNali")
		{
            if (a == 1)
            {
                hand.Play("bullet");
            }
            if (a == 2)
            {
                hand.Play("bulletIn");
            }
            if(a == 3)
			{
				hand.Play("loderBand");
			}
			if(a == 4)
			{
				hand.Play("trigger");
                a = 0;
			}
		}
		else if(Application.loadedLevelName ==  "HintSingleNali")
		{
            if (a == 1)
            {
                hand.Play("loading");
            }
            if (a == 2)
            {
                hand.Play("bulletIn");
            }
            if (a == 3)
            {
                hand.Play("loadingOut");
            }
            if(a==4)
			{	
				hand.Play("Ghora");
			}
			if(a==5)
			{
				hand.Play("fire");
                a = 0;
            }
		}
		else if(Application.loadedLevelName ==  "HintBomb")
		{
            if (a == 1)
            {
                 hand.Play ("unlockPin");
            }
            if (a == 2)
            {
                hand.Play("explosion");
                a = 0;
            }
                
		}
	}
}
