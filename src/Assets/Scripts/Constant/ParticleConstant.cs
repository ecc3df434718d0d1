public class ParticleConstant
{
}
