using UnityEngine;
using System.Collections.Generic;

public class SoundEffects : MonoBehaviour
{
    public AudioClip applyingGel, tap, chime, cottonBud, injection, laser1, laser2, popupSound,charSelect,spray,woop,beep;
    int number;
    Queue<int> numbers = new Queue<int>();
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Queues the clip number, so a second call made before the first delay has elapsed plays its
    /// own clip after the first. Every caller passes the same delay, so the plays come in call order.
    /// </summary>
    public void audioClipSound(int no, float delay)
    {
        numbers.Enqueue(no);
        Invoke("audioplaysound", delay);
    }

    public void audioplaysound()
    {
        number = numbers.Dequeue();
        // A Sound value of 0 means sound is on; a missing key also reads as 0, so sound defaults
        // to on.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
			// Number 3 has no clip and, like any value outside 0 to 12, plays nothing.
			if(number==0)
			{
				GetComponent<AudioSource>().PlayOneShot(applyingGel);
			}
			else if(number==1)
			{
				GetComponent<AudioSource>().PlayOneShot(tap);
			}
           else if(number==2)
			{
				GetComponent<AudioSource>().PlayOneShot(chime);
			}
            else if (number == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(cottonBud);
			}
            else if (number == 5)
			{
				GetComponent<AudioSource>().PlayOneShot(injection);
			}
            else if(number==6)
            {
				GetComponent<AudioSource>().PlayOneShot(laser1);
            }
            else if (number == 7)
            {
				GetComponent<AudioSource>().PlayOneShot(laser2);
            }
            else if (number == 8)
            {
				GetComponent<AudioSource>().PlayOneShot(popupSound);
            }
            else if (number == 9)
            {
                GetComponent<AudioSource>().PlayOneShot(charSelect);
            }
            else if (number == 10)
            {
                GetComponent<AudioSource>().PlayOneShot(spray);
            }
            else if (number == 11)
            {
                GetComponent<AudioSource>().PlayOneShot(woop);
            }
            else if (number == 12)
            {
                GetComponent<AudioSource>().PlayOneShot(beep);
            }
        }
    }
}
