/*
 * Generic contract pairing entity type TModel with transfer type TDto: Insert turns a DTO into an
 * entity, reads come back queryable as entities (All) or as DTOs (Read), and Connection exposes a
 * DbContext.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace LANLAREL.DataAccess.Interfaces
{
    public interface IBaseRepository<TModel, TDto> where TModel : class where TDto : class
    {
        TModel Insert(TDto dto);
        void Delete(TModel obj);
        void Update(TModel model);
        void Update(List<TModel> model);
        void Update(TModel model, TDto dto);
        IQueryable<TModel> All { get; }
        IQueryable<TModel> AllIncluding(params Expression<Func<TModel, object>>[] includeProperties);
        IQueryable<TDto> Read { get; }
        IQueryable<TDto> ReadIncluding(params Expression<Func<TModel, object>>[] includeProperties);
        DbContext Connection { get; }
    }
}
