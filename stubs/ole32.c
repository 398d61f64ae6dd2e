/*
 * Stand-in for the Windows COM runtime (ole32.dll) on Mono: Mono creates a [ComImport] class
 * through CoCreateInstance, and there is no COM runtime here. This CoCreateInstance asks the
 * managed stand-in engine (Stubs.MGPlayoutEngine.CreateInstance in Stubs.dll) for the class whose
 * CLSID is given, through Mono's embedding API, which the mono executable exports.
 */
#include <stdint.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/object.h>

#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)

typedef int32_t (*QueryInterfaceFn)(void *self, const void *riid, void **ppv);
typedef uint32_t (*ReleaseFn)(void *self);

int32_t CoCreateInstance(const void *rclsid, void *outer, uint32_t context, const void *riid, void **ppv)
{
	MonoImageOpenStatus status;
	MonoAssemblyName *name = mono_assembly_name_new("Stubs");
	MonoAssembly *assembly = mono_assembly_load(name, NULL, &status);
	MonoClass *klass;
	MonoMethod *create;
	MonoObject *exc = NULL, *result;
	void *args[1] = { (void *)rclsid };
	void **unknown;
	int32_t hr;

	*ppv = NULL;
	if (!assembly)
		return REGDB_E_CLASSNOTREG;
	klass = mono_class_from_name(mono_assembly_get_image(assembly), "Stubs", "MGPlayoutEngine");
	create = klass ? mono_class_get_method_from_name(klass, "CreateInstance", 1) : NULL;
	if (!create)
		return REGDB_E_CLASSNOTREG;
	result = mono_runtime_invoke(create, NULL, args, &exc);
	if (exc || !result)
		return REGDB_E_CLASSNOTREG;
	unknown = *(void ***)mono_object_unbox(result);
	if (!unknown)
		return REGDB_E_CLASSNOTREG;
	/* The object answers for the interface asked for; the IUnknown reference is let go. */
	hr = ((QueryInterfaceFn)(*(void ***)unknown)[0])(unknown, riid, ppv);
	((ReleaseFn)(*(void ***)unknown)[2])(unknown);
	return hr;
}
