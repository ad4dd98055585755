using System;
using System.Windows;
using System.Windows.Input;

namespace FinanzplanerWPF.Common
{
    /// <summary>
    /// Detects one swipe per stylus or touch contact on the window. A swipe counts only if it moves
    /// at least 50 units along its dominant axis; shorter moves raise no event.
    /// </summary>
    sealed class TouchHelper
    {
        bool HandDown = false;
        Point ClickPosition;
        Point ActualPosition;
        SlideRight mt;
        SlideLeft mu;
        SlideUp mv;
        SlideDown mw;
        /// <summary>
        /// Id of the stylus device being tracked; 0 means no contact is tracked, so Down ignores
        /// further contacts until Up resets it.
        /// </summary>
        int ActualId = 0;

        public TouchHelper(Window window)
        {
            // Only stylus events are wired here; the mouse handlers below are not subscribed in
            // this constructor.
            window.StylusDown += Down;
            window.StylusMove += Move;
            window.StylusUp += Up;
        }

        void window_MouseMove(object sender, MouseEventArgs e)
        {
            Point point = e.GetPosition((FrameworkElement)sender);
            ActualPosition = point;

        }


        private void window_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            if (HandDown)
            {

                double d2 = (double)(this.ActualPosition.X - this.ClickPosition.X);
                double d3 = (double)(this.ActualPosition.Y - this.ClickPosition.Y);
                // Absolute distances pick the dominant axis; on a tie (including no movement) the
                // vertical branch is used.
                double a = d2 < 0 ? (d2 * (-1)) : d2;
                double b = d3 < 0 ? (d3 * (-1)) : d3;
                if (a > b)
                {
                    // A move under 50 in either direction returns before HandDown is cleared, so
                    // the press stays marked as down.
                    if (d2 < 50 && d2 > -50)
                        return;
                    if (mt != null && d2 > 0)
                        mt();
                    if (mu != null && d2 < 0)
                        mu();
                }
                else
                {
                    if (d3 < 50 && d3 > -50)
                        return;
                    // Screen Y grows downward, so a negative vertical delta is an upward swipe.
                    if (mv != null && d3 < 0)
                    {
                        mv();
                    }
                    if (mw != null && d3 > 0)
                    {
                        mw();
                    }
                }
                HandDown = false;
            }

        }



        void window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            Point point = e.GetPosition((FrameworkElement)sender);
            ClickPosition = point;
            HandDown = true;
        }


        public delegate void SlideRight();
        /// <summary>
        /// Lock-free accessor: retries CompareExchange until no other thread changed mt between
        /// reading and writing, so concurrent subscriptions are not lost.
        /// </summary>
        public event SlideRight onSlideRight
        {
            add
            {
                SlideRight slideRight = mt;
                SlideRight comparand;
                do
                {
                    comparand = slideRight;
                    SlideRight value2 = (SlideRight)Delegate.Combine(comparand, value);
                    slideRight = System.Threading.Interlocked.CompareExchange(ref mt, value2, comparand);
                }
                while (slideRight != comparand);
            }
            remove
            {
                SlideRight slideRight = mt;
                SlideRight comparand;
                do
                {
                    comparand = slideRight;
                    SlideRight value2 = (SlideRight)Delegate.Remove(comparand, value);
                    slideRight = System.Threading.Interlocked.CompareExchange(ref mt, value2, comparand);
                }
                while (slideRight != comparand);
            }
        }

        public delegate void SlideLeft();
        public event SlideLeft onSlideLeft
        {
            add
            {
                SlideLeft slideLeft = this.mu;
                SlideLeft comparand;
                do
                {
                    comparand = slideLeft;
                    SlideLeft value2 = (SlideLeft)Delegate.Combine(comparand, value);
                    slideLeft = System.Threading.Interlocked.CompareExchange(ref mu, value2, comparand);
                }
                while (slideLeft != comparand);
            }
            remove
            {
                SlideLeft slideLeft = this.mu;
                SlideLeft comparand;
                do
                {
                    comparand = slideLeft;
                    SlideLeft value2 = (SlideLeft)Delegate.Remove(comparand, value);
                    slideLeft = System.Threading.Interlocked.CompareExchange(ref mu, value2, comparand);
                }
                while (slideLeft != comparand);
            }
        }

        public delegate void SlideUp();
        public event SlideUp onSlideUp
        {
            add
            {
                SlideUp slideUp = this.mv;
                SlideUp comparand;
                do
                {
                    comparand = slideUp;
                    SlideUp value2 = (SlideUp)Delegate.Combine(comparand, value);
                    slideUp = System.Threading.Interlocked.CompareExchange(ref mv, value2, comparand);
                }
                while (slideUp != comparand);
            }
            remove
            {
                SlideUp slideUp = this.mv;
                SlideUp comparand;
                do
                {
                    comparand = slideUp;
                    SlideUp value2 = (SlideUp)Delegate.Remove(comparand, value);
                    slideUp = System.Threading.Interlocked.CompareExchange(ref mv, value2, comparand);
                }
                while (slideUp != comparand);
            }
        }

        public delegate void SlideDown();
        public event SlideDown onSlideDown
        {
            add
            {
                SlideDown slideDown = this.mw;
                SlideDown comparand;
                do
                {
                    comparand = slideDown;
                    SlideDown value2 = (SlideDown)Delegate.Combine(comparand, value);
                    slideDown = System.Threading.Interlocked.CompareExchange(ref mw, value2, comparand);
                }
                while (slideDown != comparand);
            }
            remove
            {
                SlideDown slideDown = this.mw;
                SlideDown comparand;
                do
                {
                    comparand = slideDown;
                    SlideDown value2 = (SlideDown)Delegate.Remove(comparand, value);
                    slideDown = System.Threading.Interlocked.CompareExchange(ref mw, value2, comparand);
                }
                while (slideDown != comparand);
            }
        }

        void Down(object sender, StylusDownEventArgs e)
        {
            // Only the first contact is tracked; a second finger landing mid-swipe does not move
            // the start point.
            if (ActualId == 0)
            {
                ActualId = e.StylusDevice.Id;

                Point point = e.GetPosition((FrameworkElement)sender);
                ClickPosition = point;
                ActualPosition = point;
                HandDown = true;
            }
        }

        void Move(object sender, StylusEventArgs e)
        {
            Point point = e.GetPosition((FrameworkElement)sender);
            // Moves from other contacts are ignored so only the tracked contact updates the end
            // position.
            if (ActualId == e.StylusDevice.Id)
            {
                ActualId = e.StylusDevice.Id;
                ActualPosition = point;
            }
        }

        void Up(object sender, StylusEventArgs e)
        {
            if (ActualId == e.StylusDevice.Id)
            {

                // Reset before evaluating so a short swipe, which returns early, still frees
                // tracking for the next contact.
                ActualId = 0;
                // ActualPosition holds the last Move point; if no Move arrived since Down, it
                // equals the start point.
                double d2 = (double)(this.ActualPosition.X - this.ClickPosition.X);
                double d3 = (double)(this.ActualPosition.Y - this.ClickPosition.Y);
                double a = d2 < 0 ? (d2 * (-1)) : d2;
                double b = d3 < 0 ? (d3 * (-1)) : d3;
                if (a > b)
                {
                    if (d2 < 50 && d2 > -50)
                        return;
                    if (mt != null && d2 > 0)
                        mt();
                    if (mu != null && d2 < 0)
                        mu();
                }
                else
                {
                    // Example: start Y 100, end Y 130 gives d3 30, inside the dead zone, so no
                    // event fires.
                    if (d3 < 50 && d3 > -50)
                        return;
                    if (mv != null && d3 < 0)
                    {
                        mv();
                    }
                    if (mw != null && d3 > 0)
                    {
                        mw();
                    }
                }
                HandDown = false;
            }
        }
    }
}
