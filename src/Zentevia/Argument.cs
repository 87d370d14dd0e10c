/*
 * Wraps a 12-byte native argument block that each instance allocates in its constructor and owns
 * until Dispose frees it. The three constructors differ only in how the block is filled: from a
 * native argument pointer, from an int, or with no input; if filling throws, the block is deleted
 * before the exception propagates. The accessors read and write the block's type and out flag in
 * place, and NativeArgument lends the raw pointer to callers such as EthernetBus.SendCommand,
 * which must not use it after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Zentevia
{
    public partial class Argument : IDisposable
    {
        /// <summary>
        /// Type() converts the native type by number, so these members must keep the native
        /// enumeration's order, UNDEFINED being 0 and ARG_ARRAY 3.
        /// </summary>
        public enum ArgumentType
        {
            UNDEFINED,
            NUMBER,
            BYTE_ARRAY,
            ARG_ARRAY
        }

        /// <summary>
        /// Null after Dispose or when the allocation returned null; the accessors dereference it
        /// directly, so they need it set.
        /// </summary>
        private unsafe leaf.Argument* m_nativeArgument;

        public unsafe Argument(leaf.Argument* argument)
        {
            // The 12-byte size must match every delete of this block; on a throw the block is
            // freed and the exception rethrown, so the field never points at it.
            leaf.Argument* nativeArgument = (leaf.Argument*)Module1.@new(12u);
            try
            {
                m_nativeArgument = nativeArgument != null ? Module1.hw(nativeArgument, argument) : null;
            }
            catch
            {
                Module1.delete(nativeArgument, 12u);
                throw;
            }
            GC.KeepAlive(this);
        }

        public unsafe Argument(int number)
        {
            leaf.Argument* nativeArgument = (leaf.Argument*)Module1.@new(12u);
            try
            {
                if (nativeArgument != null)
                {
                    // The out flag and type get defined values before nz receives the block.
                    nativeArgument->@out = false;
                    nativeArgument->type = leaf.Argument.ArgumentType.UNDEFINED;
                    Module1.nz(nativeArgument, number);
                }
            }
            catch
            {
                Module1.delete(nativeArgument, 12u);
                throw;
            }
            m_nativeArgument = nativeArgument;
            GC.KeepAlive(this);
        }

        public unsafe Argument()
        {
            leaf.Argument* nativeArgument = (leaf.Argument*)Module1.@new(12u);
            try
            {
                m_nativeArgument = nativeArgument != null ? Module1.hw(nativeArgument) : null;
            }
            catch
            {
                Module1.delete(nativeArgument, 12u);
                throw;
            }
            GC.KeepAlive(this);
        }

        private unsafe void DestroyNativeArgument()
        {
            leaf.Argument* nativeArgument = this.m_nativeArgument;
            if (nativeArgument != null)
            {
                // The field is cleared before the native teardown, so a second Dispose finds null
                // and the block is freed once.
                this.m_nativeArgument = null;
                Module1.oc(nativeArgument);
                Module1.delete(nativeArgument, 12u);
            }
            GC.KeepAlive(this);
        }

        public unsafe int ToNumber()
        {
            int result = Module1.og(m_nativeArgument);
            // Keeping this instance reachable until the native call returns stops the collector
            // reclaiming it while its pointer is in use.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Copies the bytes of a byte-array argument into a new array (empty for other types);
        /// changing the copy leaves the native argument as it is.
        /// </summary>
        public unsafe byte[] ToByteArray()
        {
            byte[] result = (byte[])Module1.ByteArray(m_nativeArgument).Clone();
            GC.KeepAlive(this);
            return result;
        }

        public override unsafe string ToString()
        {
            string result;
            // Byte arrays are decoded with Encoding.Default, the system ANSI code page on .NET
            // Framework and UTF-8 on .NET Core; any other type falls back to the type name from
            // object.ToString.
            if (m_nativeArgument->type == leaf.Argument.ArgumentType.BYTE_ARRAY)
            {
                string @string = Encoding.Default.GetString(ToByteArray());
                GC.KeepAlive(this);
                result = @string;
            }
            else
            {
                GC.KeepAlive(this);
                result = base.ToString();
            }
            return result;
        }

        /// <summary>
        /// Lends the pointer without giving up ownership; it becomes null after Dispose.
        /// </summary>
        public unsafe leaf.Argument* NativeArgument()
        {
            return m_nativeArgument;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsOut()
        {
            bool out2 = m_nativeArgument->@out;
            GC.KeepAlive(this);
            return out2;
        }

        public unsafe void SetOut([MarshalAs(UnmanagedType.U1)] bool isOut)
        {
            m_nativeArgument->@out = isOut;
            GC.KeepAlive(this);
        }

        public unsafe ArgumentType Type()
        {
            ArgumentType result = (ArgumentType)m_nativeArgument->type;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Dispose(false) frees nothing, so the native block is released only by an explicit
        /// Dispose.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyNativeArgument();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
