// Stand-in for the XNA Framework's audio devices (microphone and speaker), which are not served
// for net48 and have no device here. The microphone reads raw 16-bit little-endian mono PCM at
// 44,100 Hz from the file named by XNA_MICROPHONE; the speaker appends what it plays to the file
// named by XNA_SPEAKER.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Xna.Framework
    {
    public static class FrameworkDispatcher
        {
        /// <summary>
        /// Nothing to pump in the stand-in.
        /// </summary>
        public static void Update()
            {
            }
        }
    }

namespace Microsoft.Xna.Framework.Audio
    {
    public enum AudioChannels
        {
        Mono = 1,
        Stereo = 2
        }

    public sealed class Microphone
        {
        private static Microphone instance = null;
        private Stream input = null;

        /// <summary>
        /// Null while XNA_MICROPHONE is unset, else the same instance every time.
        /// </summary>
        public static Microphone Default
            {
            get
                {
                if (instance == null && Environment.GetEnvironmentVariable("XNA_MICROPHONE") != null)
                    {
                    instance = new Microphone();
                    }
                return instance;
                }
            }

        public int GetSampleSizeInBytes(TimeSpan duration)
            {
            return (int)(duration.Ticks * 44100 / TimeSpan.TicksPerSecond) * 2;
            }

        public void Start()
            {
            if (input == null)
                {
                input = File.OpenRead(Environment.GetEnvironmentVariable("XNA_MICROPHONE"));
                }
            }

        /// <summary>
        /// Fills the buffer with the file's next bytes, then with silence once the file has ended.
        /// </summary>
        public int GetData(byte[] buffer)
            {
            int count = 0;
            int read;
            while (count < buffer.Length && (read = input.Read(buffer, count, buffer.Length - count)) > 0)
                {
                count += read;
                }
            Array.Clear(buffer, count, buffer.Length - count);
            return buffer.Length;
            }
        }

    public sealed class DynamicSoundEffectInstance
        {
        private readonly Queue<byte[]> queue = new Queue<byte[]>();

        public DynamicSoundEffectInstance(int sampleRate, AudioChannels channels)
            {
            }

        public void SubmitBuffer(byte[] buffer)
            {
            queue.Enqueue((byte[])buffer.Clone());
            }

        /// <summary>
        /// Plays every queued buffer, in order, by appending it to the file named by XNA_SPEAKER.
        /// </summary>
        public void Play()
            {
            string path = Environment.GetEnvironmentVariable("XNA_SPEAKER");
            if (path != null && queue.Count > 0)
                {
                using (var output = new FileStream(path, FileMode.Append, FileAccess.Write))
                    {
                    foreach (byte[] buffer in queue)
                        {
                        output.Write(buffer, 0, buffer.Length);
                        }
                    }
                }
            queue.Clear();
            }
        }
    }
