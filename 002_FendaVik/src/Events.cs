/*
 * Defines EventArgs subclasses that carry the values of the capture engine's events to their
 * handlers. Each class stores its constructor arguments in private fields that nothing else
 * assigns and exposes them through get-only properties, so a handler cannot replace what an event
 * carries.
 */
using System;
using Nuance.Capture.Internal;

namespace FendaVik
{
    public class DataEventArgs : EventArgs
    {
        int sizeMs;
        byte[] data;

        /// <summary>
        /// Stores the caller's array reference, not a copy. Writes made to that array later, by the
        /// raiser or by any handler, are visible through Data to every holder of these arguments.
        /// </summary>
        public DataEventArgs(byte[] data, int sizeMs)
        {
            this.sizeMs = sizeMs;
            this.data = data;
        }

        public byte[] Data
        {
            get { return data; }
        }

        public int SizeMs
        {
            get { return sizeMs; }
        }
    }

    public class PositionEventArgs : EventArgs
    {
        int position;

        public PositionEventArgs(int position)
        {
            this.position = position;
        }

        public int Position
        {
            get { return position; }
        }
    }

    public class LengthEventArgs : EventArgs
    {
        Int64 length;

        public LengthEventArgs(Int64 length)
        {
            this.length = length;
        }

        public Int64 Length
        {
            get { return length; }
        }
    }

    public class LevelEventArgs : EventArgs
    {
        Int64 level;

        public LevelEventArgs(Int64 level)
        {
            this.level = level;
        }

        public Int64 Level
        {
            get { return level; }
        }
    }

    public class ErrorEventArgs : EventArgs
    {
        Int64 error;

        /// <summary>
        /// The code is kept as a raw Int64 rather than a RetError member, so no name mapping
        /// happens when this is created.
        /// </summary>
        public ErrorEventArgs(Int64 error)
        {
            this.error = error;
        }

        public Int64 Error
        {
            get { return error; }
        }
    }

    public class StateEventArgs : EventArgs
    {
        State state;

        public StateEventArgs(State state)
        {
            this.state = state;
        }

        public State CurrentState
        {
            get { return state; }
        }
    }

    public class QualityEventArgs : EventArgs
    {
        Quality quality;

        public QualityEventArgs(Quality quality)
        {
            this.quality = quality;
        }

        public Quality CurrentQuality
        {
            get { return quality; }
        }
    }

    /// <summary>
    /// Carries no values; handlers learn everything from which event was raised.
    /// </summary>
    public class EOSEventArgs : EventArgs
    {
        public EOSEventArgs()
        {
        }
    }

    public class BlockPlayedEventArgs : EventArgs
    {
        Int64 id;

        public BlockPlayedEventArgs(Int64 id)
        {
            this.id = id;
        }

        public Int64 Id
        {
            get { return id; }
        }
    }
}
