// 引导、礼包界面引用的枚举命名空间：它们用到的枚举都已在GameData中，这里只需声明命名空间
namespace GameEnum
{
}
