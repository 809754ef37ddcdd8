/* Stand-in for the COM runtime's ole32.dll (host): the class-object table of one process, with
 * only the calls the local server makes (CoRegisterClassObject, CoResumeClassObjects,
 * CoRevokeClassObject) and the CoCreateInstance that ASCOM.DriverAccess makes. Built by
 * 001_ASCOM/ASCOM.FocusLynx.csproj into bin/libole32.so, the name Mono probes for "ole32.dll". */
#include <stdint.h>
#include <string.h>
#include <pthread.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct IUnknown IUnknown;
typedef struct {
    int32_t (*QueryInterface)(IUnknown *self, const GUID *riid, void **ppv);
    uint32_t (*AddRef)(IUnknown *self);
    uint32_t (*Release)(IUnknown *self);
    /* IClassFactory */
    int32_t (*CreateInstance)(IUnknown *self, IUnknown *outer, const GUID *riid, void **ppv);
    int32_t (*LockServer)(IUnknown *self, int32_t lock);
} Vtbl;
struct IUnknown { Vtbl *vtbl; };

#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_OUTOFMEMORY ((int32_t)0x8007000E)
#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)
#define REGCLS_SUSPENDED 4
#define MAX_CLASSES 256

static const GUID IID_IClassFactory = { 1, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static struct { GUID clsid; IUnknown *factory; uint32_t cookie; int suspended; } table[MAX_CLASSES];
static int count;
static uint32_t lastCookie;
static pthread_mutex_t mutex = PTHREAD_MUTEX_INITIALIZER;

int32_t CoRegisterClassObject(const GUID *rclsid, IUnknown *pUnk, uint32_t dwClsContext, uint32_t flags, uint32_t *lpdwRegister)
{
    if (!rclsid || !pUnk || !lpdwRegister) return E_INVALIDARG;
    pthread_mutex_lock(&mutex);
    if (count == MAX_CLASSES) { pthread_mutex_unlock(&mutex); return E_OUTOFMEMORY; }
    pUnk->vtbl->AddRef(pUnk);
    table[count].clsid = *rclsid;
    table[count].factory = pUnk;
    table[count].cookie = *lpdwRegister = ++lastCookie;
    table[count].suspended = (flags & REGCLS_SUSPENDED) != 0;
    count++;
    pthread_mutex_unlock(&mutex);
    return S_OK;
}

int32_t CoResumeClassObjects(void)
{
    pthread_mutex_lock(&mutex);
    for (int i = 0; i < count; i++) table[i].suspended = 0;
    pthread_mutex_unlock(&mutex);
    return S_OK;
}

int32_t CoRevokeClassObject(uint32_t dwRegister)
{
    IUnknown *factory = 0;
    pthread_mutex_lock(&mutex);
    for (int i = 0; i < count; i++)
        if (table[i].cookie == dwRegister) {
            factory = table[i].factory;
            table[i] = table[--count];
            break;
        }
    pthread_mutex_unlock(&mutex);
    if (!factory) return E_INVALIDARG;
    factory->vtbl->Release(factory);
    return S_OK;
}

/* Asks the class object registered (and resumed) for rclsid to create the object. */
int32_t CoCreateInstance(const GUID *rclsid, IUnknown *pUnkOuter, uint32_t dwClsContext, const GUID *riid, void **ppv)
{
    IUnknown *registered = 0, *factory;
    if (!rclsid || !riid || !ppv) return E_INVALIDARG;
    *ppv = 0;
    pthread_mutex_lock(&mutex);
    for (int i = count - 1; i >= 0; i--)
        if (!table[i].suspended && memcmp(&table[i].clsid, rclsid, sizeof(GUID)) == 0) {
            registered = table[i].factory;
            registered->vtbl->AddRef(registered);
            break;
        }
    pthread_mutex_unlock(&mutex);
    if (!registered) return REGDB_E_CLASSNOTREG;
    int32_t hr = registered->vtbl->QueryInterface(registered, &IID_IClassFactory, (void **)&factory);
    registered->vtbl->Release(registered);
    if (hr != S_OK) return hr;
    hr = factory->vtbl->CreateInstance(factory, pUnkOuter, riid, ppv);
    factory->vtbl->Release(factory);
    return hr;
}
