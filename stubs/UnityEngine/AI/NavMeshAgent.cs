// Stand-in for Unity's UnityEngine.AI.NavMeshAgent. There is no navigation mesh: while enabled and not
// stopped, the agent moves its object straight toward its destination at speed units a second.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        private Vector3 destino;
        private bool detenido;

        public Vector3 destination
        {
            get { return destino; }
            set { destino = value; }
        }

        public float remainingDistance
        {
            get { return Vector3.Distance(transform.position, destino); }
        }

        public bool pathPending
        {
            get { return false; }
        }

        public void Stop()
        {
            detenido = true;
        }

        public void Resume()
        {
            detenido = false;
        }

        internal void Move(float deltaTime)
        {
            float restante = remainingDistance;
            if (!enabled || detenido || restante == 0)
            {
                return;
            }
            float paso = System.Math.Min(speed * deltaTime, restante);
            System.Numerics.Vector3 direccion = System.Numerics.Vector3.Normalize(destino - transform.position);
            transform.position = transform.position + (Vector3)(direccion * paso);
        }
    }
}
