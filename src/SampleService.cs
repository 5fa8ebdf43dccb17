/*
 * Plays received audio by queueing each incoming byte chunk onto one 44.1 kHz mono streaming voice
 * made with the service instance, and writes text messages to the console.
 */
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;



namespace wcftransceiver
    {
    public class SampleService : ISampleService
        {
        DynamicSoundEffectInstance audio = null;
        public SampleService()
            {
            audio = new DynamicSoundEffectInstance(44100, Microsoft.Xna.Framework.Audio.AudioChannels.Mono);
            }

        public void SendMessage(string message)
            {
            System.Console.WriteLine("Message receive:" + message);
            }

        public void SendWave(byte[] wave)
            {
            audio.SubmitBuffer(wave);
            FrameworkDispatcher.Update();
            audio.Play();
            }
        }
    }
