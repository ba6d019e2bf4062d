/*
 * Stand-in for ole32's class registration and activation on machines without COM.
 * CoRegisterClassObject keeps a class factory for a CLSID; CoCreateInstance asks that factory
 * for the object, or answers REGDB_E_CLASSNOTREG for a CLSID that nothing registered.
 * Built into libole32.so, beside the stand-in server's assembly.
 */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;
typedef struct ClassFactory ClassFactory;
struct ClassFactoryVtbl {
	HRESULT (*QueryInterface)(ClassFactory *self, const GUID *iid, void **object);
	uint32_t (*AddRef)(ClassFactory *self);
	uint32_t (*Release)(ClassFactory *self);
	HRESULT (*CreateInstance)(ClassFactory *self, void *outer, const GUID *iid, void **object);
	HRESULT (*LockServer)(ClassFactory *self, int32_t lock);
};
struct ClassFactory { const struct ClassFactoryVtbl *vtbl; };

#define MAX_CLASSES 64
static struct { GUID clsid; ClassFactory *factory; } classes[MAX_CLASSES];
static int class_count;

static int find_class(const GUID *clsid)
{
	for (int i = 0; i < class_count; i++)
		if (memcmp(&classes[i].clsid, clsid, sizeof(GUID)) == 0)
			return i;
	return -1;
}

HRESULT CoRegisterClassObject(const GUID *clsid, ClassFactory *factory, uint32_t context, uint32_t flags, uint32_t *cookie)
{
	int i = find_class(clsid);
	if (i < 0) {
		if (class_count == MAX_CLASSES)
			return (HRESULT)0x8007000E; /* E_OUTOFMEMORY */
		i = class_count++;
		classes[i].clsid = *clsid;
	} else
		classes[i].factory->vtbl->Release(classes[i].factory);
	factory->vtbl->AddRef(factory);
	classes[i].factory = factory;
	*cookie = (uint32_t)i + 1;
	return 0;
}

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **object)
{
	int i = find_class(clsid);
	*object = NULL;
	if (i < 0)
		return (HRESULT)0x80040154; /* REGDB_E_CLASSNOTREG */
	return classes[i].factory->vtbl->CreateInstance(classes[i].factory, outer, iid, object);
}
