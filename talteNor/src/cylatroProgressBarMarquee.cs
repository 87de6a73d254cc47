/*
 * Shows a marquee progress bar whose motion is switched by animation speed: zero holds it still,
 * 30 moves it.
 */
using System.Windows.Forms;

namespace talteNor
{
    public class cylatroProgressBarMarquee : ProgressBar
    {
        public cylatroProgressBarMarquee() : base ()
        {
            this.Style = ProgressBarStyle.Marquee;
            this.MarqueeAnimationSpeed = 0; //start with bar stationary
        }

        public void Start()
        {
            this.MarqueeAnimationSpeed = 30;
        }

        public void Stop()
        {
            this.MarqueeAnimationSpeed = 0;
            
            //bounce to end of bar & stop
            this.Style = ProgressBarStyle.Blocks;
            // These steps run after the speed reaches zero, so the bar keeps the marquee style but
            // stays still.
            this.Style = ProgressBarStyle.Marquee;  
        }
    }
}
