/*
 * Checks each field of the 44-byte WAV header that wave.waveHeader builds for a given data length.
 */
using System;
using System.Text;
using Xunit;

namespace wcftransceiver.tests
    {
    public class waveTests
        {
        [Fact]
        public void waveHeader_is_the_44_byte_pcm_header()
            {
            // 8820 data bytes is 4410 16-bit mono samples, a tenth of a second at 44,100 Hz.
            byte[] header = new wave.waveHeader(8820).GetByteArray();

            Assert.Equal(44, header.Length);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(header, 0, 4));
            // RIFF size is the data length plus the 36 header bytes after this field: 8820 + 36 =
            // 8856.
            Assert.Equal(8856, BitConverter.ToInt32(header, 4));
            Assert.Equal("WAVE", Encoding.ASCII.GetString(header, 8, 4));
            Assert.Equal("fmt ", Encoding.ASCII.GetString(header, 12, 4));
            Assert.Equal(16, BitConverter.ToInt32(header, 16));
            Assert.Equal(1, BitConverter.ToInt16(header, 20));
            Assert.Equal(1, BitConverter.ToInt16(header, 22));
            Assert.Equal(44100, BitConverter.ToInt32(header, 24));
            // Byte rate is 44100 × 1 channel × 2 bytes = 88200; block align is 1 × 2 = 2.
            Assert.Equal(88200, BitConverter.ToInt32(header, 28));
            Assert.Equal(2, BitConverter.ToInt16(header, 32));
            Assert.Equal(16, BitConverter.ToInt16(header, 34));
            Assert.Equal("data", Encoding.ASCII.GetString(header, 36, 4));
            Assert.Equal(8820, BitConverter.ToInt32(header, 40));
            }
        }
    }
