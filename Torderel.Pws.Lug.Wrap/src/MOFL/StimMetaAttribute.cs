/*
 * Exposes a native metadata attribute record to .NET by reading fields at fixed byte offsets from
 * the pointer returned by GetWrappedNativeInstance. Nothing is cached, so every property get
 * reads native memory again and sees its current state. String properties read a 32-bit value,
 * treat it as the address of a UTF-16 string and turn zero into null. Numeric properties return
 * the raw value, and AttributeType casts it to EAttributeType. The owner, the owner group and the
 * sub-attributes come from the engine's metadata object behind the same pointer.
 */
using Torderel.Pws.Lug.Wrap;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Engine.Meta;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public class StimMetaAttribute : StimMetaAttributeNativeWrapper
    {
        protected StimMetaAttribute()
        {
        }

        public string Attriplex
        {
            get
            {
                // The 32-bit value at offset 32 is used as a string address; 0 means no string and
                // yields null instead of a read at address zero.
                int text = Marshal.ReadInt32(GetWrappedNativeInstance(), 32);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string AttriplexRoot
        {
            get
            {
                int text = Marshal.ReadInt32(GetWrappedNativeInstance(), 36);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string AttributeName
        {
            get
            {
                int text = Marshal.ReadInt32(GetWrappedNativeInstance(), 16);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string LongAttributeName
        {
            get
            {
                int text = Marshal.ReadInt32(GetWrappedNativeInstance(), 20);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public bool IsEditable
        {
            // Any nonzero byte at offset 12 counts as true, so 1 and 255 both mean editable.
            get { return Marshal.ReadByte(GetWrappedNativeInstance(), 12) != 0; }
        }

        public int FieldId
        {
            get { return Marshal.ReadInt32(GetWrappedNativeInstance(), 4); }
        }

        public int EnumShortFieldId
        {
            get { return Marshal.ReadInt32(GetWrappedNativeInstance(), 48); }
        }

        public ushort AttributeClassId
        {
            // ReadInt16 returns a signed value and the cast keeps the bit pattern, so a stored
            // 0xFFFF comes back as 65535, not -1.
            get { return (ushort)Marshal.ReadInt16(GetWrappedNativeInstance(), 24); }
        }

        public EAttributeType AttributeType
        {
            // The cast does not check the range: 0, 1 and 2 map to eNormal, eConnection and
            // eHistarray, and any other stored number comes through as an unnamed enum value.
            get { return (EAttributeType)Marshal.ReadInt32(GetWrappedNativeInstance(), 28); }
        }

        /// <summary>The attribute that owns this one (it is addressed "attr von owner"), or null at the top.</summary>
        public StimMetaAttribute GetOwnerAttribute()
        {
            MetaAttribute owner = EngineAttribute().Owner;
            return owner == null ? null : NativeLifecycle.Wrap<StimMetaAttribute>(owner.Native, false);
        }

        /// <summary>The group of the persistent aggregate the attribute belongs to.</summary>
        public StimMetaGroup GetOwnerGroup()
        {
            return NativeLifecycle.Wrap<StimMetaGroup>(EngineAttribute().PersAgg.Group.Native, false);
        }

        /// <summary>The attributes this one owns (those of a connection or a history array).</summary>
        public IEnumerable<StimMetaAttribute> SubAttributeArray
        {
            get { return EngineAttribute().SubAttributes.Select(a => NativeLifecycle.Wrap<StimMetaAttribute>(a.Native, false)).ToList(); }
        }

        /// <summary>The engine's metadata object behind the native record; the engine owns both.</summary>
        private MetaAttribute EngineAttribute()
        {
            return NativeHeap.Get<MetaAttribute>(GetWrappedNativeInstance());
        }

        ///<summary>Attributtribut in Kommunikationsprozess/Stammdatenimport</summary>
        public enum EAttributeType {
            ///<summary>normales Attribut</summary>
            eNormal,
            ///<summary>Kommunikationsglied</summary>
            eConnection,
            ///<summary>Histarray Attribut</summary>
            eHistarray,
        }
    }
}
