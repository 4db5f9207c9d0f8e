// Stand-in for the native linker: gives every body-less Unmanaged extern of Module an IL body
// that calls the member of class Native with the same name, parameter types and return type, so
// that .NET loads Module. An extern with no such member throws EntryPointNotFoundException when
// called, as an unresolved import would. The assembly is written in place; a bound one is left as
// it is.
using System;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

using ModuleDefinition module = ModuleDefinition.ReadModule(args[0], new ReaderParameters { ReadWrite = true, ReadSymbols = true });
TypeDefinition native = module.GetType("Native");
MethodDefinition[] externs = module.GetType("Module").Methods
    .Where(m => (m.ImplAttributes & MethodImplAttributes.Unmanaged) != 0).ToArray();
if (externs.Length == 0)
{
    return;
}

TypeReference notFound = new TypeReference("System", "EntryPointNotFoundException", module, module.TypeSystem.CoreLibrary);
MethodReference notFoundConstruct = new MethodReference(".ctor", module.TypeSystem.Void, notFound) { HasThis = true };
notFoundConstruct.Parameters.Add(new ParameterDefinition(module.TypeSystem.String));
foreach (MethodDefinition method in externs)
{
    method.ImplAttributes &= ~MethodImplAttributes.Unmanaged;
    MethodDefinition target = native?.Methods.FirstOrDefault(n => n.Name == method.Name
        && n.ReturnType.FullName == method.ReturnType.FullName
        && n.Parameters.Select(p => p.ParameterType.FullName).SequenceEqual(method.Parameters.Select(p => p.ParameterType.FullName)));
    ILProcessor il = method.Body.GetILProcessor();
    if (target == null)
    {
        il.Emit(OpCodes.Ldstr, method.Name);
        il.Emit(OpCodes.Newobj, notFoundConstruct);
        il.Emit(OpCodes.Throw);
        continue;
    }

    foreach (ParameterDefinition parameter in method.Parameters)
    {
        il.Emit(OpCodes.Ldarg, parameter);
    }

    il.Emit(OpCodes.Call, target);
    il.Emit(OpCodes.Ret);
}

module.Write(new WriterParameters { WriteSymbols = true });
