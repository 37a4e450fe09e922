/*
 * Exposes a native metadata attribute record to .NET by reading fields at fixed byte offsets from
 * the pointer returned by GetTypedWrappedNativeInstance. Nothing is cached, so every property get
 * reads native memory again and sees its current state. String properties read a 32-bit value,
 * treat it as the address of a UTF-16 string and turn zero into null. Numeric properties return
 * the raw value, and AttributeType casts it to EAttributeType.
 */
using Torderel.Pws.Lug.Wrap;
using System;
using System.Runtime.InteropServices;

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
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 32);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string AttriplexRoot
        {
            get
            {
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 36);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string AttributeName
        {
            get
            {
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 16);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string LongAttributeName
        {
            get
            {
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 20);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public bool IsEditable
        {
            // Any nonzero byte at offset 12 counts as true, so 1 and 255 both mean editable.
            get { return Marshal.ReadByte(GetTypedWrappedNativeInstance(), 12) != 0; }
        }

        public int FieldId
        {
            get { return Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 4); }
        }

        public int EnumShortFieldId
        {
            get { return Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 48); }
        }

        public ushort AttributeClassId
        {
            // ReadInt16 returns a signed value and the cast keeps the bit pattern, so a stored
            // 0xFFFF comes back as 65535, not -1.
            get { return (ushort)Marshal.ReadInt16(GetTypedWrappedNativeInstance(), 24); }
        }

        public EAttributeType AttributeType
        {
            // The cast does not check the range: 0, 1 and 2 map to eNormal, eConnection and
            // eHistarray, and any other stored number comes through as an unnamed enum value.
            get { return (EAttributeType)Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 28); }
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
