/*
 * Turns stylus gestures on a window into four swipe events. The constructor hooks StylusDown,
 * StylusMove and StylusUp. Down claims the first stylus and records its start point, Move keeps
 * the latest point of that stylus, and Up compares the two points. Up picks the axis with the
 * larger travel and, if the travel on that axis is at least 50 units, invokes the subscribers for
 * that direction. ClickPosition, ActualPosition and ActualId are shared between these handlers, so
 * a swipe is reported only when the calls arrive as Down, Move, Up for the same device.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace FinanzplanerWPF.Common
{
    sealed class TouchHelper
    {
        /// <summary>
        /// Set on a press and cleared once a swipe outside the dead zone has been handled.
        /// </summary>
        bool HandDown = false;
        /// <summary>
        /// Start point of the current gesture, relative to the element that raised the event.
        /// </summary>
        Point ClickPosition;
        Point ActualPosition;
        /// <summary>
        /// Each of these fields holds the combined subscribers for one direction; null means no
        /// subscribers, which the release handlers check before invoking.
        /// </summary>
        SlideRight slideRightHandler;
        SlideLeft slideLeftHandler;
        SlideUp slideUpHandler;
        SlideDown slideDownHandler;
        /// <summary>
        /// Id of the stylus device being tracked; 0 means none is tracked, so Down ignores other
        /// devices until Up for this one resets it.
        /// </summary>
        int ActualId = 0;

        /// <summary>
        /// Only stylus events are hooked here; the window's event lists then reference this
        /// instance for as long as the window keeps those handlers.
        /// </summary>
        public TouchHelper(Window window)
        {
            window.StylusDown += Down;
            window.StylusMove += Move;
            window.StylusUp += Up;
        }

        /// <summary>
        /// Mouse counterpart of Move: stores the pointer position without checking any device id.
        /// </summary>
        void window_MouseMove(object sender, MouseEventArgs e)
        {
            Point point = e.GetPosition((FrameworkElement)sender);
            ActualPosition = point;

        }


        /// <summary>
        /// Mouse counterpart of Up: evaluates a swipe only while HandDown is set by a preceding
        /// left-button press, using the same axis choice and 50-unit dead zone.
        /// </summary>
        private void window_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            if (HandDown)
            {

                double deltaX = this.ActualPosition.X - this.ClickPosition.X;
                double deltaY = this.ActualPosition.Y - this.ClickPosition.Y;
                double absDeltaX = deltaX < 0 ? (deltaX * (-1)) : deltaX;
                double absDeltaY = deltaY < 0 ? (deltaY * (-1)) : deltaY;
                if (absDeltaX > absDeltaY)
                {
                    if (deltaX < 50 && deltaX > -50)
                        return;
                    if (slideRightHandler != null && deltaX > 0)
                        slideRightHandler();
                    if (slideLeftHandler != null && deltaX < 0)
                        slideLeftHandler();
                }
                else
                {
                    if (deltaY < 50 && deltaY > -50)
                        return;
                    if (slideUpHandler != null && deltaY < 0)
                    {
                        slideUpHandler();
                    }
                    if (slideDownHandler != null && deltaY > 0)
                    {
                        slideDownHandler();
                    }
                }
                HandDown = false;
            }

        }



        /// <summary>
        /// Mouse counterpart of Down: records the start point and sets HandDown, but does not reset
        /// ActualPosition, which keeps the last mouse-move point.
        /// </summary>
        void window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            Point point = e.GetPosition((FrameworkElement)sender);
            ClickPosition = point;
            HandDown = true;
        }


        public delegate void SlideRight();
        /// <summary>
        /// Lock-free accessor: retries CompareExchange until no other thread changed slideRightHandler between
        /// reading and writing, so concurrent subscriptions are not lost.
        /// </summary>
        public event SlideRight onSlideRight
        {
            add
            {
                SlideRight slideRight = slideRightHandler;
                SlideRight comparand;
                do
                {
                    comparand = slideRight;
                    // Delegate.Combine returns a new multicast delegate, or value alone when
                    // comparand is null, so the field is replaced rather than changed in place.
                    SlideRight combined = (SlideRight)Delegate.Combine(comparand, value);
                    slideRight = System.Threading.Interlocked.CompareExchange(ref slideRightHandler, combined, comparand);
                }
                while (slideRight != comparand);
            }
            remove
            {
                SlideRight slideRight = slideRightHandler;
                SlideRight comparand;
                do
                {
                    comparand = slideRight;
                    // Delegate.Remove drops the last occurrence of value from the invocation list;
                    // an unsubscribed value leaves the list unchanged, and removing the only
                    // subscriber yields null.
                    SlideRight remaining = (SlideRight)Delegate.Remove(comparand, value);
                    slideRight = System.Threading.Interlocked.CompareExchange(ref slideRightHandler, remaining, comparand);
                }
                while (slideRight != comparand);
            }
        }

        public delegate void SlideLeft();
        /// <summary>
        /// Uses the same CompareExchange retry loop as onSlideRight, applied to slideLeftHandler.
        /// </summary>
        public event SlideLeft onSlideLeft
        {
            add
            {
                SlideLeft slideLeft = this.slideLeftHandler;
                SlideLeft comparand;
                do
                {
                    comparand = slideLeft;
                    SlideLeft combined = (SlideLeft)Delegate.Combine(comparand, value);
                    slideLeft = System.Threading.Interlocked.CompareExchange(ref slideLeftHandler, combined, comparand);
                }
                while (slideLeft != comparand);
            }
            remove
            {
                SlideLeft slideLeft = this.slideLeftHandler;
                SlideLeft comparand;
                do
                {
                    comparand = slideLeft;
                    SlideLeft remaining = (SlideLeft)Delegate.Remove(comparand, value);
                    slideLeft = System.Threading.Interlocked.CompareExchange(ref slideLeftHandler, remaining, comparand);
                }
                while (slideLeft != comparand);
            }
        }

        public delegate void SlideUp();
        public event SlideUp onSlideUp
        {
            add
            {
                SlideUp slideUp = this.slideUpHandler;
                SlideUp comparand;
                do
                {
                    comparand = slideUp;
                    SlideUp combined = (SlideUp)Delegate.Combine(comparand, value);
                    slideUp = System.Threading.Interlocked.CompareExchange(ref slideUpHandler, combined, comparand);
                }
                while (slideUp != comparand);
            }
            remove
            {
                SlideUp slideUp = this.slideUpHandler;
                SlideUp comparand;
                do
                {
                    comparand = slideUp;
                    SlideUp remaining = (SlideUp)Delegate.Remove(comparand, value);
                    slideUp = System.Threading.Interlocked.CompareExchange(ref slideUpHandler, remaining, comparand);
                }
                while (slideUp != comparand);
            }
        }

        public delegate void SlideDown();
        public event SlideDown onSlideDown
        {
            add
            {
                SlideDown slideDown = this.slideDownHandler;
                SlideDown comparand;
                do
                {
                    comparand = slideDown;
                    SlideDown combined = (SlideDown)Delegate.Combine(comparand, value);
                    slideDown = System.Threading.Interlocked.CompareExchange(ref slideDownHandler, combined, comparand);
                }
                while (slideDown != comparand);
            }
            remove
            {
                SlideDown slideDown = this.slideDownHandler;
                SlideDown comparand;
                do
                {
                    comparand = slideDown;
                    SlideDown remaining = (SlideDown)Delegate.Remove(comparand, value);
                    slideDown = System.Threading.Interlocked.CompareExchange(ref slideDownHandler, remaining, comparand);
                }
                while (slideDown != comparand);
            }
        }

        void Down(object sender, StylusDownEventArgs e)
        {
            // Only the first stylus to touch is tracked; a second finger that lands during a
            // gesture is ignored.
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
            // Moves from other devices are ignored, so a second finger cannot shift the tracked
            // gesture's end point.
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

                // Tracking is released before the dead-zone checks, so an early return for a short
                // movement still lets the next Down start a new gesture.
                ActualId = 0;
                // ActualPosition holds the last Move point; if no Move arrived since Down, it
                // equals the start point.
                double deltaX = this.ActualPosition.X - this.ClickPosition.X;
                double deltaY = this.ActualPosition.Y - this.ClickPosition.Y;
                double absDeltaX = deltaX < 0 ? (deltaX * (-1)) : deltaX;
                double absDeltaY = deltaY < 0 ? (deltaY * (-1)) : deltaY;
                // The axis with the larger travel wins, and equal travel goes to the vertical
                // branch. Example: start (100,100) and end (180,130) give deltaX 80 and deltaY 30,
                // so the horizontal branch runs. Because 80 is outside the dead zone and positive,
                // slideRight fires.
                if (absDeltaX > absDeltaY)
                {
                    // A travel of exactly 50 or more in either direction counts as a swipe.
                    if (deltaX < 50 && deltaX > -50)
                        return;
                    if (slideRightHandler != null && deltaX > 0)
                        slideRightHandler();
                    if (slideLeftHandler != null && deltaX < 0)
                        slideLeftHandler();
                }
                else
                {
                    // Example: start Y 100, end Y 130 gives deltaY 30, inside the dead zone, so no
                    // event fires.
                    if (deltaY < 50 && deltaY > -50)
                        return;
                    // Screen Y grows downward, so a negative deltaY is an upward swipe.
                    if (slideUpHandler != null && deltaY < 0)
                    {
                        slideUpHandler();
                    }
                    if (slideDownHandler != null && deltaY > 0)
                    {
                        slideDownHandler();
                    }
                }
                HandDown = false;
            }
        }
    }
}
