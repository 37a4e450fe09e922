/*
 * Checks two name/id conversions in both directions. AccessKeyMapper converts between AccessKey
 * values and their prefixed names, and NilsWorkOrderIds converts between work order ids and their
 * names. The tests also check which ids IsNilsWorkOrderId accepts.
 */
using System;
using Torderel.Pws.LugPro.Access;
using Torderel.Pws.LugPro.Vorgangsparameter;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Torderel
{
    public class AccessAndWorkOrderIdTests
    {
        [Fact]
        public void AccessKeyNamesRoundTrip()
        {
            foreach (AccessKey key in Enum.GetValues(typeof(AccessKey)))
            {
                string name = AccessKeyMapper.MapKeyToName(key);
                Assert.Equal("Torderel.Pws.LugPro." + key, name);
                // The lookup ignores case, so the lower-cased name still maps back to the same
                // key.
                Assert.True(AccessKeyMapper.MapNameToKey(name.ToLowerInvariant(), out AccessKey back));
                Assert.Equal(key, back);
            }
            // Neither the bare prefix nor null names a key, and MapNameToKey answers false instead
            // of throwing.
            Assert.False(AccessKeyMapper.MapNameToKey("Torderel.Pws.LugPro.", out _));
            Assert.False(AccessKeyMapper.MapNameToKey(null, out _));
        }

        [Fact]
        public void WorkOrderIdsAndNamesConvertBothWays()
        {
            Assert.Equal(NilsWorkOrderIds.VgRZSicherungHolen, NilsWorkOrderIds.ConvertNilsWorkOrderNameToId("vgrzsicherungholen"));
            Assert.Equal("CallbackHandlerProbeAbrAufbereitungSeitenansicht", NilsWorkOrderIds.GetNilsWorkOrderName(10010));
            // 10010 has a name but 10011 has none; an unknown id or an unknown name throws
            // FormatException.
            Assert.Throws<FormatException>(() => NilsWorkOrderIds.GetNilsWorkOrderName(10011));
            Assert.Throws<FormatException>(() => NilsWorkOrderIds.ConvertNilsWorkOrderNameToId("VgUnbekannt"));
        }

        [Fact]
        public void OnlyWorkOrderIdsBelowTheCallbacksAreNils()
        {
            Assert.True(NilsWorkOrderIds.IsNilsWorkOrderId(NilsWorkOrderIds.VgPersonalreportMobile));
            Assert.False(NilsWorkOrderIds.IsNilsWorkOrderId(NilsWorkOrderIds.CallbackShowTooltip));
            Assert.False(NilsWorkOrderIds.IsNilsWorkOrderId(0));
        }
    }
}
