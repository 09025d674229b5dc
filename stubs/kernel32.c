/*
 * Stand-in for the Windows kernel functions the library calls (KERNEL32.dll), which cannot be had
 * off Windows. Built into libkernel32.so; CysaRia.dll.config maps KERNEL32.dll to it under Mono.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>

/* A critical section is recursive. The 40-byte section holds a pointer to its mutex. */
void InitializeCriticalSection(void *section)
{
    pthread_mutexattr_t attributes;
    pthread_mutex_t *mutex = malloc(sizeof *mutex);
    pthread_mutexattr_init(&attributes);
    pthread_mutexattr_settype(&attributes, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(mutex, &attributes);
    pthread_mutexattr_destroy(&attributes);
    *(pthread_mutex_t **)section = mutex;
}

void EnterCriticalSection(void *section)
{
    pthread_mutex_lock(*(pthread_mutex_t **)section);
}

void LeaveCriticalSection(void *section)
{
    pthread_mutex_unlock(*(pthread_mutex_t **)section);
}

void DeleteCriticalSection(void *section)
{
    pthread_mutex_t *mutex = *(pthread_mutex_t **)section;
    pthread_mutex_destroy(mutex);
    free(mutex);
    *(pthread_mutex_t **)section = NULL;
}

#define LMEM_ZEROINIT 0x40

void *LocalAlloc(unsigned int flags, size_t bytes)
{
    return (flags & LMEM_ZEROINIT) ? calloc(1, bytes) : malloc(bytes);
}

void *LocalFree(void *block)
{
    free(block);
    return NULL;
}

/* Encoding flips bits and rotates, so an encoded pointer is not the pointer itself. */
static const uintptr_t pointer_key = (uintptr_t)0x5DEECE66DA3B9C27ull;

void *EncodePointer(void *pointer)
{
    uintptr_t value = (uintptr_t)pointer ^ pointer_key;
    return (void *)((value << 17) | (value >> (sizeof value * 8 - 17)));
}

void *DecodePointer(void *pointer)
{
    uintptr_t value = (uintptr_t)pointer;
    return (void *)(((value >> 17) | (value << (sizeof value * 8 - 17))) ^ pointer_key);
}
