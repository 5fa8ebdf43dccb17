/*
 * Builds the 44-byte header of a WAVE file for 16-bit mono PCM at 44100 Hz, given the length of
 * the sample data that follows it. The constructor fills each field as its own byte array, using
 * BitConverter for numbers, whose output follows the machine's byte order (little-endian on common
 * PCs, as the format expects). GetByteArray then joins the fields in file order, so the result can
 * be placed directly in front of the raw PCM bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace wcftransceiver
    {
    public class wave
        {
        public class waveHeader
            {
            /// <summary>
            /// RIFFHeader "RIFF"
            /// </summary>
            public byte[] RIFFHeader
                {
                get;
                set;
                }

            /// <summary>
            /// FileSize
            /// </summary>
            public byte[] FileSize
                {
                get;
                set;
                }

            /// <summary>
            /// WAVEHeader "WAVE"
            /// </summary>
            public byte[] WAVEHeader
                {
                get;
                set;
                }

            // Format Chunk

            /// <summary>
            /// FormatHeader "fmt "
            /// </summary>
            public byte[] fmtHeader
                {
                get;
                set;
                }

            /// <summary>
            /// fmtSize
            /// </summary>
            public byte[] fmtSize
                {
                get;
                set;
                }

            /// <summary>
            /// FormatID
            /// </summary>
            public byte[] FormatID
                {
                get;
                set;
                }

            /// <summary>
            /// ChannelNumber
            /// </summary>
            public byte[] ChannelNum
                {
                get;
                set;
                }

            /// <summary>
            /// SampleRate
            /// </summary>
            public byte[] SampleRate
                {
                get;
                set;
                }

            /// <summary>
            /// ByteRate
            /// </summary>
            public byte[] ByteRate
                {
                get;
                set;
                }

            /// <summary>
            /// Block Size
            /// </summary>
            public byte[] BlockSize
                {
                get;
                set;
                }

            /// <summary>
            /// bits per sample
            /// </summary>
            public byte[] BitsPerSample
                {
                get;
                set;
                }

            // Data Chunk

            /// <summary>
            /// dataHeader "data"
            /// </summary>
            public byte[] dataHeader
                {
                get;
                set;
                }

            /// <summary>
            /// dataHeader_Size
            /// </summary>
            public byte[] datasize
                {
                get;
                set;
                }

            /// <summary>
            /// Get Wave Header
            /// </summary>
            public waveHeader(int dataLength)
                {
                this.RIFFHeader = System.Text.Encoding.ASCII.GetBytes("RIFF");
                // The RIFF size counts everything after this field, which is 36 header bytes plus
                // the data; for example, 8820 data bytes give 8856.
                this.FileSize = BitConverter.GetBytes(dataLength + 36);


                this.WAVEHeader = System.Text.Encoding.ASCII.GetBytes("WAVE");
                this.fmtHeader = System.Text.Encoding.ASCII.GetBytes("fmt ");
                // 16 is the size of the PCM fmt body: format, channels, rate, byte rate, block
                // size and bits, that is 2+2+4+4+2+2 bytes.
                this.fmtSize = BitConverter.GetBytes(16);

                // Format 1 means PCM, and the channel count of 1 below means mono, each as two
                // little-endian bytes.
                this.FormatID = new byte[2] { 0x01, 0x00 };
                this.ChannelNum = new byte[2] { 0x01, 0x00 };
                this.SampleRate = BitConverter.GetBytes(44100);
                // Bytes per second equal rate × bits × channels / 8, here 44100 × 16 × 1 / 8 =
                // 88200.
                this.ByteRate = BitConverter.GetBytes(44100 * 16 * 1 / 8);
                // Block size is the bytes per sample frame, here 16 × 1 / 8 = 2.
                this.BlockSize = new byte[2] { 16 * 1 / 8, 0x00 };
                this.BitsPerSample = new byte[2] { 16, 0x00 };

                // Data
                this.dataHeader = System.Text.Encoding.ASCII.GetBytes("data");
                // Holds the PCM length alone; this and FileSize must match the bytes actually
                // appended, or players will read past or stop short.
                this.datasize = BitConverter.GetBytes(dataLength);
                }


            /// <summary>
            /// Appends the fields in the order the RIFF layout requires, giving
            /// 4+4+4+4+4+2+2+4+4+2+2+4+4 = 44 bytes; reordering these lines would produce an
            /// unreadable header.
            /// </summary>
            public byte [] GetByteArray()
                {
                List<byte> temp = new List<byte>();
                temp.AddRange(RIFFHeader);
                temp.AddRange(FileSize);
                temp.AddRange(WAVEHeader);
                temp.AddRange(fmtHeader);
                temp.AddRange(fmtSize);
                temp.AddRange(FormatID);
                temp.AddRange(ChannelNum);
                temp.AddRange(SampleRate);
                temp.AddRange(ByteRate);
                temp.AddRange(BlockSize);
                temp.AddRange(BitsPerSample);
                temp.AddRange(dataHeader);
                temp.AddRange(datasize);

                return temp.ToArray();
                }
            }
        }
    }
