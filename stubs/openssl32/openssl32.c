/*
 * Stand-in for openssl32.dll, the maker's native RSA library, which can't be had here.
 * A small library over Debian's libcrypto with the three exports that COpenssl's Openssl.cs
 * declares. Each reads the RSA public key (PEM, "BEGIN PUBLIC KEY") from the file named by its
 * first argument, returns 0 on success and the output's length through its last argument.
 *
 * Text encodings:
 *   RsaPublicEncrypt, RsaPublicEncryptX: input is the first nDataLen bytes of szData (as the
 *     caller marshals it); output is the PKCS#1 v1.5 ciphertext in Base64 without line breaks
 *     (172 characters for a 1024-bit key). RsaPublicEncryptX is only ever handed the 260
 *     characters that RsaPubEncryptX gives it: where the ciphertext and its NUL would not fit
 *     there (a key larger than 1024 bits), it writes nothing and fails.
 *   RsaPublicDecrypt: input is Base64 of data signed with the private key (PKCS#1 v1.5
 *     signature padding, as `openssl pkeyutl -sign` makes it); output is the recovered bytes as
 *     text, NUL-terminated.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <openssl/evp.h>
#include <openssl/pem.h>
#include <openssl/rsa.h>

static EVP_PKEY *load_key(const char *pem)
{
    FILE *f = fopen(pem, "r");
    if (!f)
        return NULL;
    EVP_PKEY *key = PEM_read_PUBKEY(f, NULL, NULL, NULL);
    fclose(f);
    return key;
}

static int encrypt(const char *pem, const char *data, int len, char *out, int *outlen, size_t room)
{
    EVP_PKEY *key = load_key(pem);
    if (!key || !data || len < 0)
        return -1;
    unsigned char cipher[1024];
    size_t clen = sizeof(cipher);
    EVP_PKEY_CTX *ctx = EVP_PKEY_CTX_new(key, NULL);
    int ok = ctx && EVP_PKEY_encrypt_init(ctx) > 0
        && EVP_PKEY_CTX_set_rsa_padding(ctx, RSA_PKCS1_PADDING) > 0
        && EVP_PKEY_encrypt(ctx, cipher, &clen, (const unsigned char *)data, (size_t)len) > 0;
    EVP_PKEY_CTX_free(ctx);
    EVP_PKEY_free(key);
    if (!ok)
        return -2;
    if (4 * ((clen + 2) / 3) + 1 > room)
        return -3;
    *outlen = EVP_EncodeBlock((unsigned char *)out, cipher, (int)clen);
    return 0;
}

int RsaPublicEncrypt(const char *szPemName, const char *szData, int nDataLen, char *szEnData, int *nEnDataLen)
{
    return encrypt(szPemName, szData, nDataLen, szEnData, nEnDataLen, SIZE_MAX);
}

int RsaPublicEncryptX(const char *szPemName, const char *szData, int nDataLen, char *szEnData, int *nEnDataLen)
{
    return encrypt(szPemName, szData, nDataLen, szEnData, nEnDataLen, 260);
}

int RsaPublicDecrypt(const char *szPemName, const char *szEnData, int nEnDataLen, char *szData, int *nDataLen)
{
    unsigned char signature[1024], plain[1024];
    /* Base64 of at most the signature buffer's 1024 bytes: 1364 characters. */
    EVP_PKEY *key = load_key(szPemName);
    if (!key || !szEnData || nEnDataLen <= 0 || nEnDataLen > (int)sizeof(signature) / 3 * 4)
        return -1;
    int slen = EVP_DecodeBlock(signature, (const unsigned char *)szEnData, nEnDataLen);
    /* EVP_DecodeBlock counts the '=' padding as zero bytes; take them off again. */
    for (int i = nEnDataLen - 1; i >= 0 && szEnData[i] == '='; i--)
        slen--;
    size_t plen = sizeof(plain);
    EVP_PKEY_CTX *ctx = EVP_PKEY_CTX_new(key, NULL);
    int ok = slen > 0 && ctx && EVP_PKEY_verify_recover_init(ctx) > 0
        && EVP_PKEY_CTX_set_rsa_padding(ctx, RSA_PKCS1_PADDING) > 0
        && EVP_PKEY_verify_recover(ctx, plain, &plen, signature, (size_t)slen) > 0;
    EVP_PKEY_CTX_free(ctx);
    EVP_PKEY_free(key);
    if (!ok)
        return -2;
    memcpy(szData, plain, plen);
    szData[plen] = '\0';
    *nDataLen = (int)plen;
    return 0;
}
