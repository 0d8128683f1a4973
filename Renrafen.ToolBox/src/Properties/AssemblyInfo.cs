using System.Runtime.CompilerServices;

// 测试项目经各 presenter、service 测试宿主程序
[assembly: InternalsVisibleTo("Tests")]
