using System.Reflection;

[assembly: AssemblyFileVersion(GALLARIA.GALLARIA_Class.ASSEMBLYVERSION)]
