/*
 * Plain data holder with eleven read-write properties. Each property stores and returns one
 * private backing field and does no validation or conversion. Three fields are strings of which
 * two are names, plus processname and modifycode and modifynote as further strings; softid and
 * modifyid are the only 64-bit fields, and vercode, hardcode and softenv are ints. Every get and
 * set accessor is marked NoInlining, so each access stays a real method call instead of being
 * inlined by the JIT. Unset fields keep their defaults: 0 for the numbers and null for the
 * strings.
 */
using System.Runtime.CompilerServices;

namespace lorvilor
{
	public class SoftInfo
	{
        private long softid_;

        private string softname_;

        private string processname_;

        private int vercode_;

        private string vername_;

        private int hardcode_;

        private string hardname_;

        private long modifyid_;

        private string modifycode_;

        private string modifynote_;

        private int softenv_;

        public long softid
        {
            // NoInlining keeps this accessor as its own frame, so it still appears in stack traces
            // and profiler call data.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return softid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is stored as given. No range or sign check is applied to the id.
                softid_ = value;
            }
        }
        public string softname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null until a value is set, so callers that format or compare the name
                // must allow for that.
                return softname_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                softname_ = value;
            }
        }
        public string processname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return processname_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                processname_ = value;
            }
        }
        public int vercode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A plain int with no ordering rule enforced here. Comparing two instances means
                // reading this value directly.
                return vercode_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                vercode_ = value;
            }
        }
        public string vername
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return vername_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                vername_ = value;
            }
        }
        public int hardcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hardcode_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hardcode_ = value;
            }
        }
        public string hardname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hardname_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hardname_ = value;
            }
        }
        public long modifyid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The second long field. Like softid, it defaults to 0 until it is assigned.
                return modifyid_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                modifyid_ = value;
            }
        }
        public string modifycode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return modifycode_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                modifycode_ = value;
            }
        }
        public string modifynote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return modifynote_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                modifynote_ = value;
            }
        }
        public int softenv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An unset instance reports 0 here, the same as an explicit 0.
                return softenv_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                softenv_ = value;
            }
        }
    }
}
