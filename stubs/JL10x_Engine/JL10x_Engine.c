/*
 * Stand-in for JL10x_Engine.dll: the three byte-array helpers that UnsafeCall's callers use.
 * Built into libJL10x_Engine.so beside the exe, where Mono finds it for "JL10x_Engine.dll".
 * Values are stored and read least significant byte first, as the capture buffer holds them.
 */
#include <stdint.h>

/* Stores the low chgtype bytes of val at p + ofs. */
unsigned int chg_ToByteArray(unsigned char *p, unsigned int ofs, unsigned int val, unsigned int chgtype)
{
    unsigned int i;
    for (i = 0; i < chgtype && i < 4; i++)
        p[ofs + i] = (unsigned char)(val >> (8 * i));
    return val;
}

/* Reads chgtype bytes at p + ofs as one unsigned value. */
unsigned long long chg_ToByteArray2(const unsigned char *p, unsigned int ofs, unsigned int chgtype)
{
    unsigned long long val = 0;
    unsigned int i;
    for (i = 0; i < chgtype && i < 8; i++)
        val |= (unsigned long long)p[ofs + i] << (8 * i);
    return val;
}

/* The address of p, cut to 32 bits as the caller's uint holds it. */
unsigned int get_ByteArrayAdr(const unsigned char *p)
{
    return (unsigned int)(uintptr_t)p;
}
