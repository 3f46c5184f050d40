/*
 * Keeps an int only as its value XORed with a random salt. Converting back XORs with the same
 * salt, since applying XOR twice cancels out: value 5 with salt 3 is stored as 6, and 6 ^ 3 gives
 * 5.
 */
using UnityEngine;

namespace googleDino
{
    public class SafeInt : MonoBehaviour
    {
        int value;
        int salt;

        void Awake()
        {
            salt = Random.Range(int.MinValue / 4, int .MaxValue / 4);
        }

        public SafeInt(int value)
        {
            this.value = value ^ salt;
        }

        public override bool Equals(object obj)
        {
            // Equality and hashing use the decoded ints, so two SafeInts with different salts but
            // equal values are equal.
            return obj is SafeInt other ? (int)this == (int)other : obj is int number && (int)this == number;
        }

        public override int GetHashCode()
        {
            return ((int)this).GetHashCode();
        }

        public override string ToString()
        {
            return ((int)this).ToString();
        }

        public static implicit operator int(SafeInt safeInt)
        {
            return safeInt.value ^ safeInt.salt;
        }

        public static implicit operator SafeInt(int normalInt)
        {
            return new SafeInt(normalInt);
        }
    }
}
