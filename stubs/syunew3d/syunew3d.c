/*
 * Stand-in for the USB licence key's native library SYUNEW3D (P/Invoke in
 * src/ZalneNex/Reg/DogCommon.cs). No key is ever present: every function the program
 * calls returns a nonzero error status, which DogCommon treats as failure, so
 * FindPort/FindPort_2 report no key and the licence checks stay in force.
 *
 * Build (Linux):   cc -shared -fPIC -o libSYUNEW3D.so syunew3d.c
 * Map for Mono in the exe's config:
 *   <dllmap dll="SYUNEW3D.dll" target="libSYUNEW3D.so" />
 */

#define KEY_NOT_FOUND (-1)

int FindPort(int start, char *OutKeyPath)
{
    (void)start;
    if (OutKeyPath) OutKeyPath[0] = '\0';
    return KEY_NOT_FOUND;
}

int FindPort_2(int start, int in_data, int verf_data, char *OutKeyPath)
{
    (void)start; (void)in_data; (void)verf_data;
    if (OutKeyPath) OutKeyPath[0] = '\0';
    return KEY_NOT_FOUND;
}

int YReadString(char *outstring, short Address, short mylen, const char *HKey, const char *LKey, const char *KeyPath)
{
    (void)Address; (void)mylen; (void)HKey; (void)LKey; (void)KeyPath;
    if (outstring) outstring[0] = '\0';
    return KEY_NOT_FOUND;
}

int YWriteString(const char *InString, short Address, const char *HKey, const char *LKey, const char *KeyPath)
{
    (void)InString; (void)Address; (void)HKey; (void)LKey; (void)KeyPath;
    return KEY_NOT_FOUND;
}

int YWriteEx(unsigned char *InData, short Address, short mylen, const char *HKey, const char *LKey, const char *KeyPath)
{
    (void)InData; (void)Address; (void)mylen; (void)HKey; (void)LKey; (void)KeyPath;
    return KEY_NOT_FOUND;
}

int sWriteEx(int in_data, int *out_data, const char *KeyPath)
{
    (void)in_data; (void)KeyPath;
    if (out_data) *out_data = 0;
    return KEY_NOT_FOUND;
}

int EncString(const char *InString, char *outstring, const char *KeyPath)
{
    (void)InString; (void)KeyPath;
    if (outstring) outstring[0] = '\0';
    return KEY_NOT_FOUND;
}
