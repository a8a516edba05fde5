/*
 * Replacement for the native library "kolanative" that src/Jalledex/KNativeLib.cs imports, over
 * zlib and liblzma. The app's asset folder is stood in for by the current directory: asset paths
 * are opened as they are given. Every buffer returned is malloc'd and freed by FreeArray or
 * JNI_FreeAssetData.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <zlib.h>
#include <lzma.h>

static unsigned char *read_file(const char *path, int *len)
{
    FILE *f = fopen(path, "rb");
    unsigned char *buf;
    long size;
    *len = 0;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(size > 0 ? size : 1);
    if (buf && fread(buf, 1, size, f) != (size_t)size) {
        free(buf);
        buf = NULL;
    }
    fclose(f);
    if (buf)
        *len = (int)size;
    return buf;
}

/* Inflates zlib data into a buffer that grows as needed; NULL when the data is not zlib. */
static unsigned char *inflate_all(const unsigned char *in, int in_len, int *out_len)
{
    z_stream s;
    size_t cap = in_len * 4 + 64;
    unsigned char *out = malloc(cap);
    int ret;
    memset(&s, 0, sizeof(s));
    if (!out || inflateInit(&s) != Z_OK) {
        free(out);
        return NULL;
    }
    s.next_in = (Bytef *)in;
    s.avail_in = in_len;
    do {
        if (s.total_out == cap) {
            unsigned char *bigger = realloc(out, cap * 2);
            if (!bigger)
                break;
            out = bigger;
            cap *= 2;
        }
        s.next_out = out + s.total_out;
        s.avail_out = cap - s.total_out;
        ret = inflate(&s, Z_NO_FLUSH);
    } while (ret == Z_OK);
    inflateEnd(&s);
    if (ret != Z_STREAM_END) {
        free(out);
        return NULL;
    }
    *out_len = (int)s.total_out;
    return out;
}

/* len is the size read from the file; originLen the size of the returned data (inflated when unzip). */
static unsigned char *asset_data(const char *path, int *len, int *originLen, int unzip)
{
    unsigned char *data = read_file(path, len);
    *originLen = *len;
    if (data && unzip) {
        unsigned char *plain = inflate_all(data, *len, originLen);
        free(data);
        data = plain;
        if (!data)
            *originLen = 0;
    }
    return data;
}

void *JNI_getAssetData(const char *path, int *len, int *originLen, int unzip)
{
    return asset_data(path, len, originLen, unzip);
}

void *GetFileAssetData(const char *path, int *len, int *originLen, int unzip)
{
    return asset_data(path, len, originLen, unzip);
}

void JNI_FreeAssetData(void *data)
{
    free(data);
}

void FreeArray(void *data)
{
    free(data);
}

void *zip_compress(const unsigned char *input, int input_len, int *output_len, int compressLv)
{
    uLongf size = compressBound(input_len);
    unsigned char *out = malloc(size);
    *output_len = 0;
    if (!out || compress2(out, &size, input, input_len, compressLv) != Z_OK) {
        free(out);
        return NULL;
    }
    *output_len = (int)size;
    return out;
}

/* Compresses into the .xz container at the given preset level (0-9). */
void *lzma_compress(const unsigned char *input, int input_len, int *output_len, int compressLv)
{
    size_t cap = lzma_stream_buffer_bound(input_len), pos = 0;
    unsigned char *out = malloc(cap);
    *output_len = 0;
    if (!out || lzma_easy_buffer_encode(compressLv, LZMA_CHECK_CRC32, NULL, input, input_len,
                                        out, &pos, cap) != LZMA_OK) {
        free(out);
        return NULL;
    }
    *output_len = (int)pos;
    return out;
}
