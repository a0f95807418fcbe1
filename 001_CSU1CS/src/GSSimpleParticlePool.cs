/*
 * Reuses particle objects: CreateParticle takes a stored one if any, otherwise allocates, and
 * RecycleParticle stores it again; Instance lazily creates one shared pool.
 */
using System.Collections.Generic;
public class GSSimpleParticlePool
{
	private static GSSimpleParticlePool instance = null;
	List<GSSimpleParticle> particles = new List<GSSimpleParticle>();
	
	public static GSSimpleParticlePool Instance {
		get {
			if(instance == null)
			{
				instance = new GSSimpleParticlePool();
			}
			return instance;
		}
	}

	public GSSimpleParticlePool ()
	{
	}
	
	public GSSimpleParticle CreateParticle()
	{
		GSSimpleParticle r = null;
		if(particles.Count > 0)
		{
			// Takes the oldest recycled particle first; its fields are handed back unchanged.
			r = particles[0];
			particles.RemoveAt(0);
		}
		else
		{
			r = new GSSimpleParticle();
		}
		return r;
	}
	
	public void RecycleParticle(GSSimpleParticle particle)
	{
		particles.Add(particle);
	}
}
