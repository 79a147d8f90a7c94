/*
 * Checks how parameter objects turn raw bytes into values and back. It covers numeric parameters
 * of each width and sign, scaling and range checks, concurrent updates, UTF-8 strings and feedback
 * packets. It then drives the control and feedback containers built by ParameterContainers through
 * an ImmediateFormsDevice. That device runs timers and UI callbacks at once on the test thread, so
 * events can be collected into plain lists without waiting. Each test builds its own descriptor
 * and parameter, so no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Parameters;
using Portable.SolreRex.Parameters;
using Xunit;

namespace ToyDozer.Tests
{
    /// <summary>Parameter values, and the containers that send and read them.</summary>
    public class ParameterValueTests
    {
        /// <summary>
        /// Bytes are read little endian, and a signed parameter boxes its value as long while an
        /// unsigned one boxes it as ulong. The expected object must have that exact type for
        /// Assert.Equal to pass. For example, 0x00 0x80 is 32768 unsigned and -32768 signed.
        /// </summary>
        [Theory]
        [InlineData(1, true, new byte[] { 0xFF }, -1L)]
        [InlineData(1, false, new byte[] { 0xFF }, 255UL)]
        [InlineData(2, true, new byte[] { 0x00, 0x80 }, -32768L)]
        [InlineData(2, false, new byte[] { 0x00, 0x80 }, 32768UL)]
        [InlineData(4, true, new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }, -2L)]
        [InlineData(4, false, new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }, 4294967294UL)]
        [InlineData(8, true, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, -1L)]
        [InlineData(8, false, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 0x0807060504030201UL)]
        public void NumericParameterReadsEachSizeAndSign(int size, bool signed, byte[] bytes, object expected)
        {
            // Width and sign come from the descriptor's last two arguments: the ParameterType is
            // the same in every case, yet the expected values change with size and sign.
            var parameter = new NumericParameter(new NumericParameterDescriptor(ParameterType.Unsigned8Bit, 1, "n", signed, size));
            parameter.Update(bytes);
            Assert.Equal(expected, parameter.Value);
        }

        [Fact]
        public void NumericParameterScalesAndChecksItsRange()
        {
            // With Scale 2 the stored integer is the decimal value times 100, and MaxValue is
            // compared against that stored integer, not against the decimal.
            var descriptor = new NumericParameterDescriptor(ParameterType.UnsignedFixed16Bit, 1, "n", false, 2) { Scale = 2, MaxValue = 2000 };
            var parameter = new NumericParameter(descriptor);
            // 12.345 becomes 1234, not 1235, because the extra digit is dropped, so reading it
            // back gives 12.34.
            parameter.SetValue(12.345m);
            Assert.Equal(BitConverter.GetBytes((ushort)1234), parameter.GetBytes());
            Assert.Equal(12.34m, parameter.GetDecimalValue());
            Assert.True(parameter.SetPending);
            Assert.Null(descriptor.Validate(parameter));

            // 20.01 stores 2001, which is above MaxValue 2000; SetValue accepts it and only
            // Validate reports the range.
            parameter.SetValue(20.01m);
            Assert.Equal("Out of range", descriptor.Validate(parameter));
            // 655.36 would need 65536, one past what two unsigned bytes hold, so SetValue itself
            // throws.
            Assert.Throws<OverflowException>(() => parameter.SetValue(655.36m));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(4)]
        [InlineData(8)]
        public void SignedParameterReachesTheNegativeLimitOfItsWidth(int size)
        {
            var descriptor = new NumericParameterDescriptor(ParameterType.Unsigned8Bit, 1, "n", true, size);
            var parameter = new NumericParameter(descriptor);
            // Built from 1UL shifted and cast to decimal, so the 8-byte case,
            // -9223372036854775808, is made without overflowing a long; size 1 gives -128.
            var minimum = -(decimal)(1UL << (size * 8 - 1));
            parameter.SetValue(minimum);
            Assert.Null(descriptor.Validate(parameter));
            parameter.SetValue(0m);
            Assert.Null(descriptor.Validate(parameter));
            // One below the limit no longer fits the width and is refused when set.
            Assert.Throws<OverflowException>(() => parameter.SetValue(minimum - 1));
        }

        [Fact]
        public void ConcurrentUpdatesEachParseTheirOwnBytes()
        {
            var parameter = new NumericParameter(new NumericParameterDescriptor(ParameterType.Unsigned32Bit, 1, "n", false, 4));
            var written = new[] { 0x01010101UL, 0x02020202UL, 0x03030303UL, 0x04040404UL };
            // Each task writes 200000 times, alternating between its own two values, and reads
            // Value right after each write. The other task may have written in between, so any of
            // the four values is accepted.
            Func<int, ulong[]> updates = first => Enumerable.Range(0, 200000).Select(i =>
            {
                // Every written value repeats a single byte, so a parse that mixed bytes from two
                // writes would give a value such as 0x01020101, which is not in the list and would
                // be kept.
                parameter.Update(BitConverter.GetBytes((uint)written[first + i % 2]));
                return (ulong)parameter.Value;
            }).Where(v => !written.Contains(v)).ToArray();
            var one = Task.Run(() => updates(0));
            var other = Task.Run(() => updates(2));
            // Both result arrays must be empty, meaning no read saw a value that neither task
            // wrote.
            Assert.Empty(one.Result.Concat(other.Result));
        }

        [Fact]
        public void StringParameterRoundTripsUtf8()
        {
            var parameter = new StringParameter(new StringParameterDescriptor(2001, "Name"));
            // 'é' takes two UTF-8 bytes and '✓' takes three, so the round trip covers multi-byte
            // characters in both directions.
            var bytes = Encoding.UTF8.GetBytes("Dozér ✓");
            parameter.Update(bytes);
            Assert.Equal("Dozér ✓", parameter.Value);
            Assert.Equal(bytes, parameter.GetBytes());
        }

        [Fact]
        public void FeedbackParameterDecodesAndDropsARepeatedPacket()
        {
            var parameter = new FeedbackParameter(new FeedbackParameterDescriptor(3001, "Feedback"));
            var updates = 0;
            parameter.ValueUpdated += (s, id) => updates++;
            // The first four bytes read as TS little endian, giving 0x2010, and the fifth byte is
            // ErrorStatus, 2.
            var packet = new byte[] { 0x10, 0x20, 0, 0, 0x02 };
            parameter.Update(packet);
            var info = (FeedbackInfo)parameter.Value;
            Assert.Equal(0x2010u, info.TS);
            Assert.Equal(2, info.ErrorStatus);
            var afterFirst = updates;
            // A copy with the same contents, not the same array, still raises no ValueUpdated, so
            // the repeat is detected by comparing bytes.
            parameter.Update((byte[])packet.Clone());
            Assert.Equal(afterFirst, updates);
            // A four-byte packet has no status byte and fails with IndexOutOfRangeException rather
            // than being ignored.
            Assert.Throws<IndexOutOfRangeException>(() => parameter.Update(new byte[4]));
        }

        [Fact]
        public void ControlContainerPacksChannelsAndResetSendsCommandZero()
        {
            var control = ParameterContainers.GetControlContainers(new ImmediateFormsDevice());
            var sent = new List<uint>();
            control.ParameterReadyToSend += (s, id) => sent.Add(id);

            // The expected bytes show the value mapping: -100 gives 0, 0 gives 128, 100 gives 255
            // and -90 gives 13. A final 0 byte follows the seven values.
            control.SetChannels(0, -100, 100, -90, 0, 0, 0);
            var word = control.Parameters.Single(p => p.Descriptor.Id == (uint)ParameterId.CpControlWord);
            Assert.Equal(new byte[] { 128, 0, 255, 13, 128, 128, 128, 0 }, word.GetBytes());
            // Setting all seven values announces one parameter id, once, rather than one event per
            // value.
            Assert.Equal(new[] { 1109u }, sent);

            // Reset writes a single command byte of 0 and announces a second id after the first.
            control.Reset();
            var command = control.Parameters.Single(p => p.Descriptor.Id == (uint)ParameterId.CpCommand);
            Assert.Equal(new byte[] { 0 }, command.GetBytes());
            Assert.Equal(new[] { 1109u, 1108u }, sent);
        }

        [Fact]
        public void FeedbackContainerFollowsTheStatusBits()
        {
            var feedback = ParameterContainers.GetFeedbackContainers(new ImmediateFormsDevice());
            var changed = new List<string>();
            feedback.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // Before any packet arrives, the battery flags are clear and RequestUpdate is already
            // true.
            Assert.False(feedback.LowBattery);
            Assert.True(feedback.RequestUpdate);

            var parameter = feedback.Parameters.Single();
            // TS is 1 in the first four bytes, and only the DeadBattery bit is set in the status
            // byte.
            parameter.Update(new byte[] { 1, 0, 0, 0, 1 << (int)ErrorFlags.DeadBattery });
            Assert.True(feedback.DeadBattery);
            Assert.False(feedback.LowBattery);
            Assert.Contains("DeadBattery", changed);

            changed.Clear();
            // TS changes to 2, so this packet is not dropped as a repeat of the one before.
            parameter.Update(new byte[] { 2, 0, 0, 0, 1 << (int)ErrorFlags.LowBattery });
            Assert.Contains("DeadBattery", changed); // a flag that clears is announced too
            Assert.False(feedback.DeadBattery);
            Assert.True(feedback.LowBattery);
            Assert.Equal(2u, feedback.TS);
        }
    }
}
