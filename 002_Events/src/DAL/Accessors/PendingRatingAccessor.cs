/*
 * Stores ratings that are waiting to be sent, opening a new unit of work and repository for each
 * call and saving the unit of work after each change. Construction touches the table once, before
 * any interface method can run. Adding works as an upsert keyed on SessionId: a stored row for the
 * same session has its Rating overwritten, and otherwise the new entity is inserted under a random
 * Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Events.Data.Domain.Entities;
using Events.DAL.Accessors.Interface;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL.Accessors
{
	class PendingRatingAccessor : IPendingRatingAccessor
	{
		readonly IRepositoryFactory _factory;

		public PendingRatingAccessor(IRepositoryFactory factory)
		{
			_factory = factory;
            // Runs inside the constructor, so the table has been read through
            // ToListWithCheckExists and the unit of work saved before any interface call.
            InitializeTable();
        }

        private void InitializeTable()
        {
            using (var unitOfWork = _factory.NewUnitOfWork(true))
            using (var repository = _factory.NewRepository<PendingRating>(unitOfWork))
            {
                repository.All.ToListWithCheckExists();
                unitOfWork.Save();
            }
        }

		readonly Random _random = new Random();

		List<PendingRating> IPendingRatingAccessor.GetAll()
		{
			using (var unitOfWork = _factory.NewUnitOfWork(true))
			using (var repository = _factory.NewRepository<PendingRating>(unitOfWork))
			{
				return repository.All.ToList();
			}
		}

		void IPendingRatingAccessor.Add(PendingRating entity)
		{
			using (var unitOfWork = _factory.NewUnitOfWork(true))
			using (var repository = _factory.NewRepository<PendingRating>(unitOfWork))
			{
				// Matching is by SessionId alone, so a second pending rating for the same session
				// replaces the first one's value whatever its UserId.
				var existing = repository.All.FirstOrDefault(e => e.SessionId == entity.SessionId);
				if (existing != null)
				{
					existing.Rating = entity.Rating;
					repository.AddOrUpdate(existing);
				}
				else
				{
					// The Id comes from Random.Next, a value from 0 to int.MaxValue - 1, and is
					// set here rather than left to the table.
					entity.Id = _random.Next();
					repository.Add(entity);
				}

				// One Save covers both the update branch and the insert branch.
				unitOfWork.Save();
			}
		}

		bool IPendingRatingAccessor.Any()
		{
			using (var unitOfWork = _factory.NewUnitOfWork(true))
			using (var repository = _factory.NewRepository<PendingRating>(unitOfWork))
			{
				return repository.All.Any();
			}
		}

		void IPendingRatingAccessor.Delete(PendingRating entity)
		{
			using (var unitOfWork = _factory.NewUnitOfWork(true))
			using (var repository = _factory.NewRepository<PendingRating>(unitOfWork))
			{
				// The awaiter passes entities it got from GetAll here, after their send has
				// succeeded.
				repository.Delete(entity);
				unitOfWork.Save();
			}
		}
	}
}
